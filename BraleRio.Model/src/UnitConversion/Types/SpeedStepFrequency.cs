/*
 * Converts a register holding signed steps to hertz at 3.052 Hz per step, and back.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{

    public class SpeedStepFrequency : CompressorVariable<float>
    {

        public override Object Value
        {
            get
            {
                Int16 steps = 0;
                float hz = 0;
                steps = UnitConversionSystemBase.ConvertToShort(Source.Value);
                hz = steps * 3.052f;
                return hz;
            }
            set
            {
                float hz = 0;
                Int16 steps = 0;
                hz = (float)value;
                // The cast truncates toward zero: 10 Hz gives 3.276, stored as 3 steps, which
                // reads back as 9.156 Hz.
                steps = (Int16)(hz / 3.052f);
                // The cast keeps the 16-bit pattern, so -2 steps is stored as 65534.
                Source.Value = (UInt16)steps;
                this.OnUserRegisterUpdate(Source);
            }
        }
    }
}
