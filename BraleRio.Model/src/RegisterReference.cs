/*
 * Links a member name to a register address in XML; RegisterRef holds the matched definition and
 * is not serialized.
 */
using System.Xml.Serialization;

namespace BraleRio.Model
{
	[XmlRoot("RegisterReferences")]
	public sealed class RegisterReference
	{
		#region OnNewRegisterReference

		/// <summary>
		/// Static lookup that returns the RegisterDefinition for an address.
		/// </summary>
		public delegate RegisterDefinition RegisterDefinitionLookupHandler(ushort address);
		public static event RegisterDefinitionLookupHandler OnNewRegisterReference;

		#endregion
		#region Declare

		[XmlAttribute]
		public ushort Address { get; set; }

		[XmlAttribute]
		public string MemberName { get; set; }

		[XmlIgnore]
		public RegisterDefinition RegisterRef { get; set; }

		#endregion
	}
}
