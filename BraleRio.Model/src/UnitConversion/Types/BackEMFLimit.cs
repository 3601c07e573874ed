/*
 * Turns a raw register into a scaled float limit and back: the getter takes the square root of a
 * quarter of the register and multiplies by Scale/1000, so raw 400 with Scale 1000 reads as 10.
 * The setter marks the register as editing, writes the inverse and raises a user update.
 */
using System;
using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types {
    
    public class BackEMFLimit : CompressorVariable<float>
    {
        
        public override object Value
        {
            get
            {
                return (float)(Math.Sqrt((double)Source.Value / 2 / 2) * (Scale / 1000));
            }
            set
            {
                Source.Editing = true;
                // Inverse of the getter: 4 * (value / (Scale / 1000))^2, and the cast truncates
                // toward zero.
                Source.Value = (ushort)(Math.Pow((float)value / (Scale / 1000), 2) * 2 * 2);
                this.OnUserRegisterUpdate(Source);
            }
        }
    
        public override Boolean Step(Int32 scale)
        {
            float _value = 0;
            // Each scale unit moves the limit by 10. Assigning Value runs the setter, so the step
            // is written back to the register through its truncating ushort cast.
            _value = (float)Value + 10 * scale;
            Value = _value;
            return true;
        }
    }
}
