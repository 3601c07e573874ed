/*
 * XML root <Registers> holding each definition as a repeated <Register> element, with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraleRio.Model
{
	[XmlRoot("Registers")]
	public sealed class RegisterDefinitionList
	{
		#region Declare

		[XmlElement("Register")]
		public List<RegisterDefinition> Registers { get; set; }

		#endregion
	}
}
