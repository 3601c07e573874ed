/*
 * Holds a scaled unsigned number in Lower, with Upper as its pair. Reads use only Lower. Writes
 * divide by Scale, zero Upper, store the low 16 bits in Lower and report both registers. Address
 * and restriction levels follow Lower, and subclasses override Value for other encodings.
 */
using System;
using System.Xml.Serialization;
using System.Resources;

namespace BraleRio.Model.UnitConversion.Types
{
	public class CompressorUInt : CompressorVariableBase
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
				if (this.Upper.hasValue || this.Lower.hasValue)
				{
					// Upper does not enter the result; if only Upper has been read, the value is 0
					// times Scale.
					ushort value = (ushort)((this.Lower.hasValue) ? (uint)this.Lower.Value : 0);

					// The uint cast truncates: Lower 1234 with Scale 0.1 gives 123.4, returned as
					// 123.
					return (uint)(this.Scale * value);
				}

				// The unread marker is a boxed float -1, not a uint.
				return -1F;
			}
			set
			{
				if (value is short || value is int || value is uint)
				{
					// We don't need more than 16-bits alloted to represent an integer-value in an SMT variable.
					uint fValue = 0;
					if (value is short)
					{
						// Each branch divides by the float Scale and truncates the result with the
						// uint cast.
						fValue = (uint)(((short)value) / this.Scale);
					}
					else if (value is int)
					{
						fValue = (uint)(((int)value) / this.Scale);
					}
					else if (value is uint)
					{
						fValue = (uint)(((uint)value) / this.Scale);
					}

					// Upper is cleared on every write, so a value is never stored in the high
					// word.
					this.upper.Value = 0x00;
					// Only the low 16 bits are kept: 70000 stores 4464.
					this.lower.Value = (ushort)fValue;
					this.OnUserRegisterUpdate(this.upper, this.lower);
				}
			}
		}

		#endregion
	}
}
