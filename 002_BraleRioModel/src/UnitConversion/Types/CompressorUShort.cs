using System;
using System.Xml.Serialization;
using System.Resources;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A single register masked and multiplied by Scale.
	/// </summary>
	public class CompressorUShort : CompressorVariable<ushort>
	{
		#region Declare

		private ushort mask = 0xFFFF;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Mask)]
		public ushort Mask { get { return this.mask; } set { this.mask = value; } }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool RetainUnmaskedValues { get; set; }

		#region AddressString

		public override string AddressString
		{
			get { return String.Format("0x{0:X4}x0x{1:X4}", this.Address, this.Mask); }
		}

		#endregion

		public override object Value
		{
			get
			{
				if (this.register.hasValue)
				{
					// The mask is applied before scaling, so mask 0 always reads 0.
					return (ushort)(((register.Value & mask) * this.Scale));
				}

				return 0;
			}
			set
			{
				// Only ushort and int inputs are written.
				if (value is ushort || value is int)
				{
					ushort fValue = 0;
					if (value is ushort)
					{
						fValue = (ushort)(((ushort)value) / this.Scale);
					}
					else if (value is int)
					{
						fValue = (ushort)(((int)value) / this.Scale);
					}

					if (0 != this.Mask)
					{
						// This shifts the value left by Mask minus 1 and tests bit 0, but both
						// branches write the same value.
						if (0x00 == ((fValue << (this.Mask-1)) & 0x01))
						{
							// Only return the masked value, don't include the unmasked value
							this.register.Value = (ushort)(fValue);
						}
						else
						{
							// Something like FREQ_DESIRED where the masked version has a 0x10000, directly write
							this.register.Value = fValue;
						}
					}
					else
						this.register.Value = fValue;
					this.OnUserRegisterUpdate(this.register);
				}
			}
		}

		#endregion
	}
}
