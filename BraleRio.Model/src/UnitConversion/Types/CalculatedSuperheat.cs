using System.Diagnostics.CodeAnalysis;
using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types
{
    /// <summary>
    /// Calculates Superheat based upon a reference Saturation Temperature, attempting to roll the value
    /// to 0 in situations where the units or sensors are mis-matched.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Reviewed. Suppression is OK here.")]
    public class CalculatedSuperheat : SnapshotTemperature
    {
        private Register saturatedTemperature;

        /// <summary>
        /// Gets or sets a value indicating the Source of this Superheat calculation's reference Saturated Temperature.
        /// </summary>
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register SaturatedTemperature
        {
            get
            {
                return saturatedTemperature;
            }

            set
            {
                saturatedTemperature = value;
            }
        }

        /// <summary>
        /// Gets or sets the Value as a temperature, calculating the value from the Discharge Temperature
        /// and Saturation Temperature.
        /// </summary>
        public override float Value
        {
            get
            {
                ushort value = 0;
                bool negative = false;

                // Calculate Value (Raw)
                value = (ushort)(Source.Value - SaturatedTemperature.Value);

                // negative is always false at this point, so this block always runs.
                if (negative == false)
                {
                    ushort unsigned = value;
                    // Reinterpreting the bits as short recovers the sign: 65531 becomes -5, which
                    // is below MinValue and clamps to zero.
                    short signed = (short)unsigned;
                    negative = signed < MinValue;
                }

                if (negative == true)
                {
                    value = MinValue;
                }

                ushort[] content = new ushort[2];
                // The raw difference goes in slot 0 and the units word in slot 1, so GetValue
                // converts the difference in the reference units.
                content[0] = value;
                content[1] = Units.Value;

                // Return Value
                return (float)GetValue(content);
            }

            set
            {
                // This is a calculated value, Setting has no meaning.
            }
        }

        // Min Value (0 Superheat) as a short encoded as a ushort.
        private static readonly ushort MinValue = 0;
    }
}
