/*
 * XML shape of one variable. The name and type name are attributes, the summary and notes are
 * elements, and mask and scale are attributes. Register references nest as a list. Parameters are
 * kept as raw text in a <Parameters> element, and the typed Parameters list is not serialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraleRio.Model
{
	[XmlRoot("Variable")]
	public sealed class VariableDefinition
	{
		#region Declare

		/// <summary>
		/// XmlSerializer only handles public read/write properties, so this flag with its private
		/// setter is not written or read.
		/// </summary>
		public bool IsValidVariable { get; private set; }

		#endregion
		#region Attributes

		[XmlAttribute("VariableName")]
		public string Name { get; set; }

		[XmlAttribute("TypeName")]
		public string Type { get; set; }

		private string summary;
		[XmlElement]
		public string Summary { get { return this.summary; } set { this.summary = value; } }

		private string notes;
		[XmlElement]
		public string Notes { get { return this.notes; } set { this.notes = value; } }

		[XmlAttribute]
		public ushort Mask { get; set; }

		[XmlAttribute]
		public float Scale { get; set; }

		[XmlElement]
		public RegisterReferenceList RegisterReferences { get; set; }

		#endregion
		#region Nodes

		[XmlIgnore]
		public List<Parameter> Parameters { get; set; }

		[XmlElement("Parameters")]
		public string ParameterString { get; set; }

		public sealed class Parameter
		{
			#region Constants

			/// <summary>
			/// Namespace prefix for the English mode string resources.
			/// </summary>
			public const string LANG_EN_ASSEMBLY_NAMESPACE = "Lang.en.Constants.ModeStrings.";

			#endregion
			#region Attributes

			private string name;
			public string Name { get { return this.name; } set { this.name = value; } }

			private string value;
			public string Value { get { return this.value; } set { this.value = value; } }

			#endregion
		}

		#endregion
	}
}
