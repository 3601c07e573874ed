using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types
{
    /// <summary>
    /// Static Snapshot VoltageDCFixed which can have its value text overridden for display.
    /// </summary>
    public class SnapshotVoltageDCFixed : VoltageDCFixed
    {
        private string valuetextOverride;

        /// <summary>
        /// Gets or sets the ValueText which overrides text from the value.
        /// </summary>
        public string ValueTextOverride
        {
            // The getter is private, so outside code can set the override but can only see its
            // effect through ValueText.
            private get
            {
                return valuetextOverride;
            }

            set
            {
                valuetextOverride = value;
            }
        }

        /// <summary>
        /// Gets the ValueText which is fixed or overriden by ValueTextOverride.
        /// </summary>
        public override string ValueText
        {
            get
            {
                string returnValue;

                // Both null and empty mean no override, so setting an empty string brings back the
                // measured text.
                if (string.IsNullOrEmpty(ValueTextOverride) == false)
                {
                    returnValue = ValueTextOverride;
                }
                else
                {
                    // Without an override, the text comes from the normal VoltageDCFixed
                    // formatting.
                    returnValue = base.ValueText;
                }

                return returnValue;
            }
        }
    }
}
