using System;
using System.Xml.Serialization;
namespace BraleRio.Model.Xml
{

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class CompressorConfiguration {
		
		private Parameter[] parameterField;
		
		private string noteField;

		private uint partNumberField;

		private bool partNumberFieldSpecified;

		private uint revisionField;

		private bool revisionFieldSpecified;

		private string dateCreatedField;
		
		private string dateModifiedField;

		public const string FORMAT_TIMESTAMP = "yyyyMMddHHmm";
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Parameter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Parameter[] Parameter {
			get {
				return this.parameterField;
			}
			set {
				this.parameterField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Note {
			get {
				return this.noteField;
			}
			set {
				this.noteField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public uint PartNumber {
			get {
				return this.partNumberField;
			}
			set {
				this.partNumberField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PartNumberSpecified {
			get {
				return this.partNumberFieldSpecified;
			}
			set {
				this.partNumberFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public uint Revision {
			get {
				return this.revisionField;
			}
			set {
				this.revisionField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RevisionSpecified {
			get {
				return this.revisionFieldSpecified;
			}
			set {
				this.revisionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string DateCreated {
			get {
				return this.dateCreatedField;
			}
			set {
				this.dateCreatedField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string DateModified {
			get {
				return this.dateModifiedField;
			}
			set {
				this.dateModifiedField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Parameter {
		
		private string nameField;
		
		private string typeNameField;

		private string valueField;

		public const string EXPRESSION_RAWVALUE = "((?<Word>[A-Fa-f\\d]{4});?)*";
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string TypeName {
			get {
				return this.typeNameField;
			}
			set {
				this.typeNameField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}

}
