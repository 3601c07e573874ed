/*
 * DC voltage whose Scale is 0.7071 times VariableScale when that is set and nonzero, and 0.7071
 * times the inherited scale otherwise; setting Scale writes the inherited scale.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class VoltageDCFixedRMS : VoltageDCFixed
    {
                public override float Scale
                {
                    get
                    {
                        if (VariableScale == null || VariableScale.Value == 0)
                        {
                            return 0.7071F * base.Scale;
                        }

                        // Example: VariableScale 2 gives 1.4142.
                        return 0.7071F * VariableScale.Value;
                    }
                    set
                    {
                        base.Scale = value;
                    }
                }

    }
}
