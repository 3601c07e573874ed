/*
 * Serializes references as repeated <RegisterReference> elements directly under a
 * <RegisterReferences> root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraleRio.Model
{
	[XmlRoot("RegisterReferences")]
	public sealed class RegisterReferenceList
	{
		#region Declare

		[XmlElement("RegisterReference")]
		public List<RegisterReference> References { get; set; }

		#endregion
	}
}
