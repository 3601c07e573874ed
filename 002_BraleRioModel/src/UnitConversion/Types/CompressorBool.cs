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
		public bool RetainUnmaskedValues { get; set; }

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
					ushort masked = (ushort)((ushort)this.register.Value & this.mask);
					unmasked_value = (ushort)((ushort)this.register.Value & ~this.mask);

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
						ushort masked = (ushort)((ushort)this.register.Value & this.mask);
						unmasked_value = (ushort)((ushort)this.register.Value & ~this.mask);

						// A true value sets the mask bits and keeps the others; a false value
						// stores only the masked bits of the old value with the mask removed,
						// which is 0.
						fValue = (ushort)(((bool)value) ? (ushort)(mask | unmasked_value) : (ushort)(masked & ~mask));
					}
					else
					{
						// Without RetainUnmaskedValues this writes 1 or 0 and ignores the mask.
						fValue = ((bool)value) ? (ushort)0x0001 : (ushort)0;
					}

					this.register.Value = fValue;
				}
			}
		}

		#endregion
	}
}
