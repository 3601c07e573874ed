
/*
 * Scales a raw register by a factor that is recomputed from Scale on every read and write, so a
 * changed Scale takes effect at once. The setter inverts the getter, truncates to ushort, marks
 * the register as editing and raises a user update.
 */
namespace BraleRio.Model.UnitConversion.Types {
    public class DampingFactor : CompressorVariable<float> {
        
        private float _factor = 0f;
        
        public override object Value
        {
            get
            {
                float damping = 0;
                UpdateFactor();
                damping = (Source.Value * _factor) / 4096 * 2;
                return damping;
            }
            set
            {
                float raw = 0;
                Source.Editing = true;
                UpdateFactor();
                raw = (float)value / 2 * 4096 / _factor;
                Source.Value = (ushort)raw;
                this.OnUserRegisterUpdate(Source);
            }
        }

        private void UpdateFactor()
        {
            int scaled = 0;
            // Example: Scale 100 gives 200, the shift makes 400, and the 16-bit mask keeps 400, so
            // _factor is 1/800.
            scaled = 2 * (int)Scale;
            scaled = scaled << 1;
            scaled &= 0xFFFF;
            _factor = 1f / scaled / 2;
        }
    }
}
