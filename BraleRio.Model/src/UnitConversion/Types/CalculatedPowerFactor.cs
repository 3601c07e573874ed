/*
 * Derives a power factor from five registers and never stores one. Source and MotorCurrentIq are
 * scaled by CurrentScaling, and MotorVoltageVd and MotorVoltageVq by VoltageScaling. The result is
 * the cosine of the difference between the voltage angle and the current angle. All five Register
 * properties must be set before Value is read, because the getter dereferences each of them.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types {

    public class CalculatedPowerFactor : CompressorVariable<float>
    {

        private Register motorCurrentIqField;

        private Register motorVoltageVdField;

        private Register motorVoltageVqField;

        private Register currentScalingField;

        private Register voltageScalingField;

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register MotorCurrentIq
        {
            get
            {
                return this.motorCurrentIqField;
            }
            set
            {
                this.motorCurrentIqField = value;
            }
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register MotorVoltageVd
        {
            get
            {
                return this.motorVoltageVdField;
            }
            set
            {
                this.motorVoltageVdField = value;
            }
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register MotorVoltageVq
        {
            get
            {
                return this.motorVoltageVqField;
            }
            set
            {
                this.motorVoltageVqField = value;
            }
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register CurrentScaling
        {
            get
            {
                return this.currentScalingField;
            }
            set
            {
                this.currentScalingField = value;
            }
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register VoltageScaling
        {
            get
            {
                return this.voltageScalingField;
            }
            set
            {
                this.voltageScalingField = value;
            }
        }

        public override object Value
        {
            get
            {
                float current = 0;
                float currentIq = 0;
                float voltage = 0;
                float voltageVq = 0;
                float power = 0;
                double currentAngle = 0;
                double gamma = 0;
                // Source supplies the current that sits in the denominator of the current angle,
                // paired with Iq in the numerator.
                current = UnitConversionSystemBase.ConvertToFloat_DAC(Source.Value) * CurrentScaling.Value;
                currentIq = UnitConversionSystemBase.ConvertToFloat_DAC(MotorCurrentIq.Value) * CurrentScaling.Value;
                voltage = UnitConversionSystemBase.ConvertToFloat_DAC(MotorVoltageVd.Value) * VoltageScaling.Value;
                voltageVq = UnitConversionSystemBase.ConvertToFloat_DAC(MotorVoltageVq.Value) * VoltageScaling.Value;
                // When the scaled Vd voltage or the Source current is zero, neither angle is
                // computed and the result stays 0.
                if((voltage != 0) && (current != 0))
                {
                    // Atan of a ratio keeps each angle within -90 to 90 degrees. For example,
                    // current 1 and Iq 1 give 45 degrees.
                    currentAngle = Math.Atan(currentIq / current);
                    gamma = Math.Atan(voltageVq / voltage);
                    // With Vd 1 and Vq 1, gamma is also 45 degrees, so the cosine of 0 gives a
                    // power factor of 1. Opposite angles of 45 and -45 degrees give cos(90°),
                    // about 0.
                    power = (float)Math.Cos(gamma - currentAngle);
                }
                return power;
            }
            // Assignments are discarded, so the value can only be read.
            set
            {
            }
        }
    }
}
