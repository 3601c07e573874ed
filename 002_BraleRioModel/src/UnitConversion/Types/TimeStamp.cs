using System;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A date and time packed into Date, Hour and MinSec.
	/// </summary>
	public class TimeStamp : CompressorVariableBase
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Date { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Hour { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register MinSec { get; set; }

		public override ushort Address { get { return this.Date.Address; } }

		public ushort AddressFL { get { return this.Hour.Address; } }

		public override string AddressString
		{
			get
			{
				return $"0x{this.Date.Address:X4}/0x{this.Hour.Address:X4}/0x{this.MinSec.Address:X4}";
			}
		}

		#region Restriction Levels

		public override RestrictionLevel ReadRestrictionLevel { get { return RestrictionLevel.ATMOSMT; } }

		public override RestrictionLevel WriteRestrictionLevel { get { return RestrictionLevel.Denied; } }

		#endregion
		#region Value

		public override object Value
		{
			get
			{
				// Returns the last value that was written, and never decodes the registers.
				return this.timestamp;
			}
			set
			{
				if (value is DateTime date)
				{
					this.timestamp = date;

					// Date keeps years since 2000 in the low byte and the month in the high byte,
					// so March 2023 gives 0x0317.
					this.Date.Value = (ushort)((this.timestamp.Year - 2000) | (this.timestamp.Month << 8));
					this.Hour.Value = (ushort)this.timestamp.Day;
					this.MinSec.Value = (ushort)((this.timestamp.Minute << 8) | this.timestamp.Second);
				}
			}
		}

		#endregion
		#endregion
	}
}
