/*
 * Shows one register as a float equal to the register word times Scale.
 */
using System.Xml.Serialization;
using System.Resources;

namespace BraleRio.Model.UnitConversion.Types
{
	public class CompressorFixed : CompressorVariable<float>
	{
		#region Declare
		public override object Value
		{
			get
			{
				if (this.register.hasValue)
				{
					return this.register.Value * this.Scale;
				}

				// -1 marks a register that has not been read.
				return -1f;
			}
			set
			{
				if (value is float)
				{
					// Divides by Scale and truncates; with Scale 0.1, an input of 25.0 stores 250.
					this.register.Value = (ushort)(((float)value) / this.Scale);
					this.OnUserRegisterUpdate(this.register);
				}
			}
		}

		#endregion
	}
}
