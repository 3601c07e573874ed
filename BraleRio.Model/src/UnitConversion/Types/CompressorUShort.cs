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
		public bool RetainUnmaskedValues { get; set; } = true;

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
					// The mask is applied before scaling, so mask 0 always reads 0; the scaled word is
					// rounded to the nearest count.
					return (ushort)Math.Round((register.Value & mask) * this.Scale);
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
						// Only the bits within Mask are written; the others are kept when
						// RetainUnmaskedValues is set.
						ushort kept = (ushort)(this.RetainUnmaskedValues ? (this.register.Value & ~this.Mask) : 0);
						this.register.Value = (ushort)(kept | (fValue & this.Mask));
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
