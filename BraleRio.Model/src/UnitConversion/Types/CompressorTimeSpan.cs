using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A time split over Hours and MinSec, shown as a scaled percentage of an hour, or held in
	/// TotalSeconds alone, shown as scaled seconds.
	/// </summary>
	public class CompressorTimeSpan : CompressorVariableBase
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Mask)]
		public ushort Mask { get; set; } = 0xFFFF;

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Scale)]
		public float Scale { get; set; } = 1f;

		/// <summary>
		/// The <see cref="Mask"/> is applied to this memory address.  Both registers are combined into an unmasked integer.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Hours { get; set; }

		/// <summary>
		/// The <see cref="Mask"/> is not applied to this memory address.  Both registers are combined into an unmasked integer.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register MinSec { get; set; }

		/// <summary>
		/// The total seconds will be used if the registers are undefined.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register TotalSeconds { get; set; }

		/// <summary>
		/// Read with the time; the value does not use them.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Version { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Revision { get; set; }

		/// <summary>
		/// The value is the whole hours of the Hours register.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool DisplayHoursOnly { get; set; }

		/// <summary>
		/// A zero time shows as empty text rather than 0.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool HideEmptyValue { get; set; }

		public override ushort Address { get { return this.AnyRegister.Address; } }

		protected override Register ValueRegister { get { return this.MinSec ?? this.TotalSeconds; } }

		public override string AddressString
		{
			get
			{
				if (null != this.Hours && null != this.MinSec)
				{
					return String.Format("0x{0:X4}/0x{1:X4}", this.Hours.Address, this.MinSec.Address);
				}
				if (null == Hours && null != this.MinSec)
					return String.Format("Sec/0x{0:X4}", this.MinSec.Address);
				if (null != this.Hours && null == this.MinSec)
					return String.Format("0x{0:X4}/0sec", this.Hours.Address);

				// Uses decimal format here, unlike the hex used in the branches above.
				return this.AnyRegister.Address.ToString();
			}
		}

		/// <summary>
		/// Picks the first mapped register in the order Hours, MinSec, TotalSeconds.
		/// </summary>
		protected Register AnyRegister
		{
			get
			{
				return null != this.Hours
					   ? this.Hours
					   : (null != this.MinSec
						  ? this.MinSec
						  : this.TotalSeconds);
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
				int hours = 0;
				int other = 0;
				int masked_other = 0;
				float time;

				if (null != this.MinSec && this.MinSec.hasValue)
				{
					other = this.MinSec.Value;
					// Only the masked bits of MinSec count, so with mask 0x00FF the value 0x1234
					// gives 0x34.
					masked_other = other & this.Mask;
					masked_other = MathB.sumRegisters(masked_other, 0);
				}

				// The hours is required for a valid calculation.
				if (null != this.Hours && this.Hours.hasValue)
				{
					hours = this.Hours.Value;
					hours = MathB.sumRegisters(hours, 0);
					if (this.DisplayHoursOnly)
						return (float)hours;
					// Worked example: hours 1 and masked 120 give (1 + 2) / 60 = 0.05.
					time = (hours + masked_other / 60f) / 60f;
				}
				else if (null != this.TotalSeconds && this.TotalSeconds.hasValue)
				{
					other = this.TotalSeconds.Value;
					masked_other = other & this.Mask;
					masked_other = MathB.sumRegisters(masked_other, 0);
					// A TotalSeconds register counts seconds, so one count times Scale is the
					// value.
					return masked_other * this.Scale;
				}
				else
					return String.Empty;

				// The (TotalSeconds / 3600) * 100 represents the percent of alloted time that this timespan represents.
				time = (time / 3600f) * 100;


				// Applied after the percent step, so 1800 seconds with scale 1 gives 50.
				time = time * this.Scale;
				return time;
			}
			set
			{
				// A uint is taken as display units and split into registers; a float is taken as
				// raw seconds for MinSec.
				if (value is float || value is uint)
				{
					if (value is uint)
					{
						float displayTime = (uint)value;
						// Worked example: scale 1 and input 50 give total 50 / 3600 * 3600 = 50
						// seconds, so seconds = 50 and Hours = 0.
						float goal = this.Scale * 3600f;
						// Must not exceed 3600 seconds

						float total = (displayTime / goal) * 3600;
						// Provide a sane default split between minutes & seconds
						float seconds = total % 60;
						this.Register_Value = (ushort)seconds;
						this.Hours.Value = (ushort)(total - seconds);
					}
					else if (null == this.MinSec)
					{
						// Only the bits within Mask are written; the others are kept.
						this.TotalSeconds.Value = (ushort)((this.TotalSeconds.Value & ~this.Mask) | ((ushort)((float)value / this.Scale) & this.Mask));
					}
					else
					{
						this.MinSec.Value = (ushort)(float)value;
						this.Hours.Value = 0;
					}
					this.OnUserRegisterUpdate(this.Hours, this.MinSec, this.TotalSeconds);
				}
			}
		}

		public override string ToString()
		{
			return this.HideEmptyValue && 0f.Equals(this.Value) ? String.Empty : base.ToString();
		}

		#endregion
		#endregion
	}
}
