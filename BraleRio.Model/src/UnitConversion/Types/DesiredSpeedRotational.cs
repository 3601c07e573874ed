/*
 * Rotational speed setpoint that, when written at an access level of 4 or lower, first raises the
 * IGVOpening register to at least 35 and then stores the new speed.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class DesiredSpeedRotational : SpeedRotational
    {
        public DesiredSpeedRotational()
        {
        }

        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register IGVOpening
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
                // The raised opening is passed to OnUserRegisterUpdate before base.Value stores
                // the speed; an opening already at 35 or more is left alone.
                if (IGVOpening.Value < 35 &&
                    AccessLevel.Value <= 4)
                {
                    IGVOpening.Value = 35;
                    this.OnUserRegisterUpdate(IGVOpening);
                }
                base.Value = value;
            }
        }
    }
}
