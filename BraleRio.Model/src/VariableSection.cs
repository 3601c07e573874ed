/*
 * One <Section>: the SectionName attribute fills Name, and each repeated <Variable> child becomes
 * an entry in Variables, with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraleRio.Model
{
	[XmlRoot("Section")]
	public sealed class VariableSection
	{
		#region Declare

		[XmlAttribute("SectionName")]
		public string Name { get; set; }

		[XmlElement("Variable")]
		public List<VariableDefinition> Variables { get; set; }

		#endregion
	}
}
