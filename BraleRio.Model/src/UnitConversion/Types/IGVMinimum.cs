/*
 * Shows the source value as a percentage of the Gain register, rounded to two decimals, and
 * converts percentages back to whole raw units.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{
    public class IGVMinimum : CompressorVariable<float>
    {
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register Gain
        {
            get;
            set;
        }

        public override object Value
        {
            
            get
            {
                var temp = (Convert.ToSingle(Source.Value) / Convert.ToSingle(Gain.Value)) * 100;
                return Math.Round(temp, 2);
            }
            set
            {
                // Example: 25 with Gain 400 stores 100, which the getter reads back as 25.
                var temp = float.Parse(value.ToString()) / 100;
                base.Value = Math.Round(temp * Gain.Value);
            }
        }
    }
}
