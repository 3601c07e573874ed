using System;

namespace BraleRio.Model.UnitConversion.Types
{

    public class SpeedStepFrequency : CompressorVariable<float>
    {

        public override Object Value
        {
            get
            {
                Int16 num = 0;
                float hz = 0;
                Object ret = null;
                // The raw register is read as signed, so negative steps are possible at 3.052 Hz
                // per count.
                num = UnitConversionSystemBase.ConvertToShort(Source.Value);
                hz = num * 3.052f;
                ret = hz;
                return ret;
            }
            set
            {
                float v = 0;
                Int16 num = 0;
                v = (float)value;
                // Truncates toward zero. For example, 10 Hz stores 3 counts, which reads back as
                // 9.156 Hz.
                num = (Int16)(v / 3.052f);
                Source.Value = (UInt16)num;
                this.OnUserRegisterUpdate(Source);
            }
        }
    }
}
