/*
 * Reads a scaled signed number from the Lower and Upper registers. Writes divide by Scale, split
 * the result over both registers and report both as user updates. Address and the restriction
 * levels come from Lower.
 */
using System;
using System.Xml.Serialization;
using System.Resources;

namespace BraleRio.Model.UnitConversion.Types
{
	public class CompressorInt : CompressorVariableBase
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Scale)]
		public float Scale { get; set; } = 1f;

		private Register upper;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Upper { get { return this.upper; } set { this.upper = value; } }

		private Register lower;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Lower { get { return this.lower; } set { this.lower = value; } }

		public override ushort Address { get { return this.Lower.Address; } }
		public override string AddressString { get { return String.Format("0x{0:X4},0x{1:X4}", this.Lower.Address, this.Upper.Address); } }

		#region Restriction Levels

		public override RestrictionLevel ReadRestrictionLevel { get { return this.lower.ReadRestrictionLevel; } }

		public override RestrictionLevel WriteRestrictionLevel { get { return this.lower.WriteRestrictionLevel; } }

		#endregion

		public override object Value
		{
			get
			{
				// We don't need more than 16-bits alloted to represent an integer-value in an SMT variable.
				if (this.upper.hasValue || this.lower.hasValue)
				{
					// The cast to short keeps only the low 16 bits, so the result is Lower read as
					// signed: Lower 0xFFFE gives -2 whatever Upper holds. If only Upper has been
					// read, Lower still supplies its stored word.
					short value = (short)((uint)this.upper.Value << 16 | (uint)this.lower.Value);

					// Math.Round on a decimal rounds halves to even, so 2.5 gives 2; the result is
					// boxed as a decimal.
					return Math.Round((decimal)(this.Scale * value));
				}

				// The unread marker is a float -1, not a decimal.
				return -1F;
			}
			set
			{
				if (value is short || value is int || value is uint)
				{
					// We don't need more than 16-bits alloted to represent an integer-value in an SMT variable.
					int fValue = 0;
					if (value is short)
					{
						// Integer divided by the float Scale, then truncated toward zero by the
						// int cast.
						fValue = (int)(((short)value) / this.Scale);
					}
					else if (value is int)
					{
						fValue = (int)(((int)value) / this.Scale);
					}
					else if (value is uint)
					{
						fValue = (int)(((uint)value) / this.Scale);
					}

					// The 0x7FFF0000 mask drops the top bit; an fValue of -2 (0xFFFFFFFE) stores
					// Upper 0x7FFF and Lower 0xFFFE.
					this.upper.Value = (ushort)((fValue & 0x7FFF0000) >> 16);
					this.lower.Value = (ushort)(fValue & 0x0000FFFF);
					// Both words are reported together, so a listener sees the pair as one change.
					this.OnUserRegisterUpdate(this.upper, this.lower);
				}
			}
		}

		#endregion
	}
}
