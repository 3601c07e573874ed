/*
 * Converts between a raw source value and a rounded step count, scaling by the Gain and MaxSteps
 * registers in both directions.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{
    public class IGVGainToStepCount : CompressorVariable<float>
    {
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register Gain
        {
            get;
            set;
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register MaxSteps
        {
            get;
            set;
        }

        public override object Value
        {
            
            get
            {
                // Example: Source 500, Gain 1000, MaxSteps 200 gives 0.5 * 200 = 100 steps.
                var temp = Convert.ToSingle(Source.Value) / Convert.ToSingle(Gain.Value);
                return Math.Round(temp * MaxSteps.Value);
            }
            set
            {
                // The setter inverts the getter: 100 steps with MaxSteps 200 and Gain 1000 stores
                // 500.
                var temp = float.Parse(value.ToString()) / MaxSteps.Value;
                base.Value = Math.Round(temp * Gain.Value);
            }
        }

    }
}
