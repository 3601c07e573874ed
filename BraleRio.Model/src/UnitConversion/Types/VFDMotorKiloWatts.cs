/*
 * A CompressorInt that reads only Lower, passed through MathB.Unsigned2Signed and times Scale, and
 * reports the fixed Address 40679. Writes divide by Scale and store the low 16 bits in Lower,
 * without touching Upper or reporting a user update.
 */
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	public class VFDMotorKiloWatts : CompressorInt
	{
		#region Declare

		public override ushort Address { get {return 40679; } }

		public override object Value
		{
			get
			{
				uint value = this.Lower.hasValue ? (uint)this.Lower.Value : 0;
				int signedValue = MathB.Unsigned2Signed((int)value);

				return (float)(this.Scale * signedValue);
			}
			set
			{
				if (value is short || value is int || value is uint)
				{
					uint fValue = 0;
					if (value is short)
					{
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

					this.Lower.Value = (ushort)(fValue & 0x0000FFFF);
				}
			}
		}

		#endregion
	}
}
