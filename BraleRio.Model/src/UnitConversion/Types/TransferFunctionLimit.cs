/*
 * Maps a raw register to a limit as (32767 minus raw) times 7. On write it clamps the limit to
 * 20..1700 and inverts the mapping, with Source marked as editing around the write.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{
    public class TransferFunctionLimit : CompressorVariable<float>
    {

        public TransferFunctionLimit()
        {
        }

        public override object Value
        {
            
            get
            {
                return (32767 - Source.Value) * 7;
            }
            
            set
            {
                var temp = Convert.ToSingle(value);

                Source.Editing = true;


                var outOfRange = temp > 1700;
                if (outOfRange == true)
                {
                    temp = 1700;
                }
                else
                {
                    outOfRange = temp < 20;
                    if (outOfRange == true)
                    {
                        temp = 20;
                    }
                }

                // Example: 700 stores 32667. The cast truncates fractions, so 705 stores 32666,
                // which reads back as 707.
                ushort compensation = (ushort)(32767 - ((temp) / Convert.ToSingle(7)));

                Source.Value = compensation;
                Source.Editing = false;

            }
            
        }
    }
}
