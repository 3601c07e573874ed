/*
 * IGV opening percentage stored at a 0.01 scale. Its setter clamps negative values to 0, but only
 * when the control-mode register has the IGV bit set and the access level is 4 or lower.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class IGVOpeningPercent : CompressorVariable<float>
    {

        public IGVOpeningPercent()
            : base()
        {
            // The register holds hundredths of a percent, so Scale is set to 0.01.
            Scale = 0.01f;
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register CompressorControlMode
        {
            get;
            set;
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register AccessLevel
        {
            get;
            set;
        }

        public override object Value
        {
            
            get
            {
                return base.Value;
            }
            set
            {
                // This is an unboxing cast, so the value must be a boxed float; a boxed double or
                // int throws InvalidCastException.
                float temp = (float)value;
                // Example: IGV mode set, access level 3, value -5 stores 0; at access level 5 the
                // -5 is kept.
                if (((CompressorControlMode.Value & (int)ControlMode.IGV) == (int)ControlMode.IGV) &&
                    (AccessLevel.Value <= 4))
                {
                    if (temp < 0)
                    {
                        temp = 0;
                    }
                }
                base.Value = temp;
            }
        }
    }
}
