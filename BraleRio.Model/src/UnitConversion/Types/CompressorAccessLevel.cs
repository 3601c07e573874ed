/*
 * Shows one register, Source, as an AccessLevel enum. Reads cast the register word; writes store
 * the enum's number and report Source as a user update. Anyone may read, and writing needs
 * ATMOSMT.
 */
using System.Resources;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	public class CompressorAccessLevel : CompressorVariableBase, IFormattableCompressorVariable
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Source { get; set; }

		public override ushort Address { get { return this.Source.Address; } }

		#region Restriction Levels

		public override RestrictionLevel ReadRestrictionLevel { get { return RestrictionLevel.None; } }

		public override RestrictionLevel WriteRestrictionLevel { get { return RestrictionLevel.ATMOSMT; } }

		#endregion

		public override object Value
		{
			get
			{
				// Null for a missing or unread register, so callers can tell an unknown level from
				// a real one.
				if (null == Source || !Source.hasValue)
					return null;

				return (AccessLevel)Source.Value;
			}
			set
			{
				// Values that are not an AccessLevel are ignored, and no update is reported.
				if (null == value || !(value is AccessLevel)) return;
				AccessLevel accessLevel = (AccessLevel)value;
				this.Source.Value = (ushort)accessLevel;
				this.OnUserRegisterUpdate(this.Source);
			}
		}

		#endregion
	}
}
