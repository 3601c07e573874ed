using System;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A flag that is true only when every bit in Mask is set.
	/// </summary>
	public class CompressorBool : CompressorVariable<bool>
	{
		#region Declare

		private ushort mask = 0x0001;
		private ushort unmasked_value;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Mask)]
		public ushort Mask { get { return this.mask; } set { this.mask = value; } }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool RetainUnmaskedValues { get; set; } = true;

		#region AddressString

		public override string AddressString
		{
			get { return String.Format("0x{0:X4} & 0x{1:X4}", this.Address, this.Mask); }
		}

		#endregion

		public override object Value
		{
			get
			{
				if (this.register.hasValue)
				{
					unmasked_value = (ushort)(this.register.Value & ~this.mask);

					// With mask 0x0006, value 0x0004 gives false and 0x0006 gives true.
					return (ushort)(register.Value & mask) == mask;
				}

				return false;
			}
			set
			{
				if (value is bool)
				{
					ushort fValue;
					if (this.RetainUnmaskedValues)
					{
						// This code is used on Bit Mapped registers (Chiller Model for instance).
						unmasked_value = (ushort)(this.register.Value & ~this.mask);

						// A true value sets the mask bits and a false value clears them; the other
						// bits are kept.
						fValue = (ushort)(((bool)value) ? (ushort)(mask | unmasked_value) : unmasked_value);
					}
					else
					{
						// Without RetainUnmaskedValues this writes the mask bits or 0 and clears the
						// other bits.
						fValue = ((bool)value) ? this.mask : (ushort)0;
					}

					this.register.Value = fValue;
					this.OnUserRegisterUpdate(this.register);
				}
			}
		}

		#endregion
	}
}
