using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A time held in HoursHigh, HoursLow and SecondsInHour, shown as decimal hours.
	/// </summary>
	public class CompressorTimeSpanGreenLight : CompressorVariableBase
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Mask)]
		public ushort Mask { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Scale)]
		public float Scale { get; set; }

		/// <summary>
		/// The <see cref="Mask"/> is applied to this memory address.  Both registers are combined into an unmasked integer.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register HoursHigh { get; set; }

		/// <summary>
		/// The <see cref="Mask"/> is not applied to this memory address.  Both registers are combined into an unmasked integer.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register HoursLow { get; set; }

		/// <summary>
		/// The total seconds are represented by this register.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register SecondsInHour { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool HideEmptyValue { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool DisplayHoursOnly { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool HideDecimalHour { get; set; }

		/// <summary>
		/// When HoursHigh is null this reads SecondsInHour.Address and throws if that register is
		/// also null.
		/// </summary>
		public override ushort Address { get { return this.AnyRegister == this.HoursHigh ? this.HoursHigh.Address : this.SecondsInHour.Address; } }

		public override string AddressString
		{
			get
			{
				if (null != this.HoursHigh && null != this.HoursLow && null != this.SecondsInHour)
				{
					return String.Format("0x{0:X4}/0x{1:X4}/0x{2:X4}", this.HoursHigh.Address, this.HoursLow.Address, this.SecondsInHour.Address);
				}
				return this.AnyRegister.Address.ToString();
			}
		}

		protected Register AnyRegister
		{
			get
			{
				return null != this.HoursHigh
					   ? this.HoursHigh
					   : (null != this.HoursLow
						  ? this.HoursLow
						  : this.SecondsInHour);
			}
		}

		#region Restriction Levels

		public override RestrictionLevel ReadRestrictionLevel { get { return RestrictionLevel.ATMOSMT; } }

		public override RestrictionLevel WriteRestrictionLevel { get { return RestrictionLevel.Denied; } }

		#endregion

		public override object Value
		{
			get
			{
				int value = 0;
				if (null != this.HoursLow && this.HoursLow.hasValue)
					value += this.HoursLow.Value;

				// With HideEmptyValue set, zero hours and a seconds register that is unread or
				// zero show as empty text.
				if (this.HideEmptyValue && 0 == value && ((this.SecondsInHour != null && !this.SecondsInHour.hasValue) || (this.SecondsInHour != null && this.SecondsInHour.hasValue && 0 == this.SecondsInHour.Value)))
				{
					return String.Empty;
				}
				value = MathB.sumRegisters(value, 0);

				// The mask applies to the hour count only; with mask 0 the value becomes 0 and
				// only DisplayHoursOnly reaches the branch below.
				value = MathB.sumRegisters(value & Mask, 0x0);
				float decimalHours = value;
				if (0 != decimalHours || true == this.DisplayHoursOnly)
				{
					// The hours is required for a valid calculation.
					if (null != this.SecondsInHour && this.SecondsInHour.hasValue)
					{
						value = value * 3600 + this.SecondsInHour.Value;
						// Worked example: 2 hours plus 1800 seconds gives value 9000, so decimalHours =
						// 2.5.
						decimalHours = value / 3600f;
					}

					// This hack is to display hours in the format 0-999.xx.
					// Since this is a geeneric class, we do not want to hardcode the 13 registers as we do not support an 'unmasked time span' register pair per-supplement.
					if (0 != this.Mask)
						decimalHours = decimalHours % 1000;

					decimalHours = decimalHours * this.Scale;

					{

						if (true == this.HideDecimalHour)
						{
							decimalHours = (float)Math.Round(decimalHours, 0);
						}
						else
						{
							// Without HideDecimalHour the scaled hours keep 3 decimal places.
							decimalHours = (float)Math.Round(decimalHours, 3);
						}
					}


					return decimalHours;
				}

				return "";
			}
			set
			{
				// ABO > Time Settings (Greenlight)
				// No-one can enter Sec values larger than 3600, we must convert all values into hours/seconds somehow.
				if (value is float || value is uint)
				{
					// Needs both HoursLow and SecondsInHour; if either is missing the write is
					// dropped.
					if (null == this.SecondsInHour || null == this.HoursLow)
						return;

					if (value is uint)
					{
						uint uintValue = (uint)value;
						uintValue = (uint)MathB.Unsigned2Signed((int)uintValue);

						// Worked example: input 2 with scale 1 gives total 7200, so SecondsInHour
						// = 0 and HoursLow = 2.
						int total = (int)((uintValue / this.Scale) * 3600.0f);
						uint s = (uint)(total % 3600);

						this.SecondsInHour.Value = (ushort)(s);
						this.HoursLow.Value = (ushort)(total / 3600);
					}
					else
					{
						// A float is decimal hours, as the getter gives them.
						int total = (int)(((float)value / this.Scale) * 3600.0f);
						this.SecondsInHour.Value = (ushort)(total % 3600);
						this.HoursLow.Value = (ushort)(total / 3600);
						if (null != this.HoursHigh)
							this.HoursHigh.Value = 0;
					}
				}
			}
		}

		#endregion
	}
}
