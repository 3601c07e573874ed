/*
 * Read-only view showing ten times the square root of the source read as a signed short, rounded
 * to two decimals; writes are ignored.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{
    public class VectorLength : CompressorVariable<float>
    {
        public override object Value
        {
            
            get
            {
                short vectorLength = UnitConversionSystemBase.ConvertToShort(Source.Value);
                // Negative raw values read as 0. Example: 400 gives sqrt(400) * 10 = 200.
                var val = ((vectorLength < 0) == false) ? vectorLength : 0;
                var scaled = (Math.Sqrt(val) * 10);
                return (float)Math.Round(scaled, 2);


            }
            set
            {
            }
        }
    }
}
