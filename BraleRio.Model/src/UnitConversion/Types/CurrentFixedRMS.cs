using System.Diagnostics.CodeAnalysis;
using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types
{
    /// <summary>
    /// A CurrentFixed variable with RMS scaling.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Reviewed. Suppression is OK here.")]
    public class CurrentFixedRMS : CurrentFixed
    {
        /// <summary>
        /// Initializes a new instance of the CurrentFixedRMS class.
        /// </summary>
        public CurrentFixedRMS()
            : base()
        {
            // Default scale is 5; it is used only when VariableScale is missing or reads zero.
            Scale = 5;
        }

        /// <summary>
        /// Gets or sets the Scale, using the VariableScale when it is set and not zero.
        /// </summary>
        public override float Scale
        {
            get
            {
                float returnValue;

                // A VariableScale of zero falls back to the fixed scale, so it never produces a
                // zero scale.
                if ((VariableScale != null) && (VariableScale.Value != 0))
                {
                    returnValue = VariableScale.Value;
                }
                else
                {
                    returnValue = base.Scale;
                }

                // Multiplying by 1 leaves the scale unchanged.
                returnValue *= 1;

                return returnValue;
            }

            set
            {
                // Setting stores only the fixed scale; a non-zero VariableScale still takes
                // priority when reading.
                base.Scale = value;
            }
        }
    }
}
