using System;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A single register read as a short, or as a uint when ValueType is uint.
	/// </summary>
	public class CompressorShort : CompressorVariable<short>
	{
		#region Declare

		protected Type ValueType { get; set; }

		public override object Value
		{
			get
			{
				// We don't need more than 16-bits alloted to represent an integer-value in an SMT variable.
				if (this.register.hasValue)
				{
					return this.ValueType == typeof(uint)
						? (uint)((this.register.Value) * this.Scale)
						: (object)(short)Math.Round((short)this.register.Value * this.Scale);
				}

				return -1F;
			}
			set
			{
				if (value is short || value is ushort || value is int || value is uint)
				{
					// We don't need more than 16-bits alloted to represent an integer-value in an SMT variable.
					if (value is short)
					{
						this.register.Value = (ushort)(((short)value) / this.Scale);
					}
					else if (value is ushort)
					{
						this.register.Value = (ushort)(((ushort)value) / this.Scale);
					}
					else if (value is int)
					{
						this.register.Value = (ushort)(((int)value) / this.Scale);
					}
					else if (value is uint)
					{
						this.register.Value = (ushort)(((uint)value) / this.Scale);
					}
					this.OnUserRegisterUpdate(this.register);
				}
			}
		}

		#endregion
	}
}
