/*
 * Root <Sections> element; each <Section> child becomes a list entry directly, with no wrapper
 * element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraleRio.Model
{
	[XmlRoot("Sections")]
	public sealed class VariableSectionList
	{
		#region Nodes

		[XmlElement("Section")]
		public List<VariableSection> Sections { get; set; }

		#endregion
	}
}
