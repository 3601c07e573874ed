using System;
using System.Xml.Serialization;
using System.Resources;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Upper holds a value offset by 0x8000, so 0x8000 reads as 0.
	/// </summary>
	public class CompressorSingleFloatMult10 : CompressorUInt
	{
		#region Declare

		public override object Value
		{
			get
			{
				//NOTE: this is two 16-bit ints, not a single 32-bit integer

				return this.Scale * ((this.Upper.hasValue ? this.Upper.Value : 0) - 0x8000);
			}
			set
			{
				if (value is float)
				{
					value = Math.Min((float)value, (275.0f));

					// The write stores value / Scale offset by 0x8000, the inverse of the getter.
					ushort fValue = (ushort)(((float)value / (this.Scale)) + 0x8000);
					this.Upper.Value = fValue;
					this.Lower.Value = 0x00;
				}
			}
		}

		#endregion
	}
}
