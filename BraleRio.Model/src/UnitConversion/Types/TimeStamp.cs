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

		private DateTime timestamp;

		public override ushort Address { get { return this.MinSec.Address; } }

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
				// Decodes the three words; unread or invalid words give DateTime.MinValue.
				if (null == this.Date || !this.Date.hasValue || !this.Hour.hasValue || !this.MinSec.hasValue)
					return DateTime.MinValue;
				try
				{
					this.timestamp = new DateTime(2000 + (this.Date.Value & 0xFF), this.Date.Value >> 8, this.Hour.Value >> 8,
						this.Hour.Value & 0xFF, this.MinSec.Value >> 8, this.MinSec.Value & 0xFF);
				}
				catch (ArgumentOutOfRangeException)
				{
					return DateTime.MinValue;
				}
				return this.timestamp;
			}
			set
			{
				if (value is DateTime date)
				{
					this.timestamp = date;

					// Date keeps years since 2000 in the low byte and the month in the high byte,
					// so March 2023 gives 0x0317.
					// Hour keeps the day in the high byte and the hour in the low byte.
					ushort[] words = GetNewTimeStamp(date);
					this.MinSec.Value = words[0];
					this.Hour.Value = words[1];
					this.Date.Value = words[2];
					this.OnUserRegisterUpdate(this.MinSec, this.Hour, this.Date);
				}
			}
		}

		/// <summary>
		/// The MinSec, Hour and Date words of a time, in address order from MinSec.
		/// </summary>
		public static ushort[] GetNewTimeStamp(DateTime date)
		{
			return new ushort[]
			{
				(ushort)((date.Minute << 8) | date.Second),
				(ushort)((date.Day << 8) | date.Hour),
				(ushort)((date.Year - 2000) | (date.Month << 8)),
			};
		}

		#endregion
		#endregion
	}
}
