/*
 * Unlike its CompressorUInt base, combines Upper as the high word and Lower as the low word into
 * one 32-bit count, scaled to a float. Writes divide by Scale and split the count back over both
 * registers.
 */
using System.Xml.Serialization;
using System.Resources;

namespace BraleRio.Model.UnitConversion.Types
{
	public class CompressorSingleFloat : CompressorUInt
	{
		#region Declare

		public override object Value
		{
			get
			{
				if (this.Upper.hasValue || this.Lower.hasValue)
				{
					// An unread half counts as zero; Upper 1 and Lower 2 give 65538 before
					// scaling.
					uint value = (uint)(this.Upper.hasValue ? ((uint)this.Upper.Value << 16) : 0) |
					(this.Lower.hasValue ? (uint)this.Lower.Value : 0);

					return this.Scale * value;
				}

				return -1F;
			}
			set
			{
				if (value is float)
				{
					uint fValue = (uint)(((float)value) / this.Scale);
					this.Upper.Value = (ushort)((fValue & 0xFFFF0000) >> 16);
					this.Lower.Value = (ushort)(fValue & 0x0000FFFF);
					this.OnUserRegisterUpdate(this.Upper, this.Lower);
				}
			}
		}

		#endregion
	}
}
