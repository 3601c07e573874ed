using System;
using System.Xml.Serialization;
using System.Resources;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Lower holds a signed value in units of 1/4096, and Upper is a flag word.
	/// </summary>
	public class CompressorSingleFloat100 : CompressorUInt
	{
		#region Declare

		public override object Value
		{
			get
			{
				//NOTE: this is two 16-bit ints, not a single 32-bit integer

				//The 0x01 represents the MSB (Value Upper), and is used as a flag to indicate ReturnFactoryDefault value if one of more bits are I(1)/O(0) on the MSB.

				short unsignedToSignedNumber = (short)(this.Lower.hasValue ? this.Lower.Value : 0);

				int returnFactoryDefault = this.Upper.hasValue ? this.Upper.Value : 0;
				// When the only bit set in the low byte of Upper is bit 0, the value is reported
				// as a factory default and returned as null.
				if (((returnFactoryDefault & 0xfe) == 0 ) && ((returnFactoryDefault & 0x01) > 0))
				{
					return null;
				}

				// Worked example: Lower 8192 with scale 1 gives 2.0.
				return this.Scale * (unsignedToSignedNumber / 4096f);
			}
			set
			{
				if (value is float)
				{
					// Inputs are capped at 275 before encoding.
					value = Math.Min((float)value, (275.0f));

					// Lower holds a signed word, so the encoded value stops at the ends of its range.
					ushort fValue = (ushort)(short)Math.Max(short.MinValue, Math.Min(short.MaxValue, ((float)value / (this.Scale)) * 4096.0));
					// A written value is not the factory default, so Upper is cleared.
					this.Upper.Value = 0x0000;
					this.Lower.Value = fValue;
				}
			}
		}

		#endregion
	}
}
