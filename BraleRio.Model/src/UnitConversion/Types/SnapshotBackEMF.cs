namespace BraleRio.Model.UnitConversion.Types
{
    /// <summary>
    /// Static Snapshot BackEMF which can have its value text overridden for display.
    /// </summary>
    public class SnapshotBackEMF : BackEMF
    {
        private string valuetextOverride;

        /// <summary>
        /// Gets or sets the ValueText which overrides text from the value.
        /// </summary>
        public string ValueTextOverride
        {
            // The getter is private, so outside code can only set the override and reads it
            // through ValueText.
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
                // Null or empty counts as no override, so clearing it with an empty string
                // restores the measured text.
                bool fixedValue = string.IsNullOrEmpty(ValueTextOverride) == false;

                if (fixedValue == true)
                {
                    returnValue = ValueTextOverride;
                }
                else
                {
                    // Without an override, the text comes from the normal BackEMF formatting.
                    returnValue = base.ValueText;
                }

                return returnValue;
            }
        }
    }
}
