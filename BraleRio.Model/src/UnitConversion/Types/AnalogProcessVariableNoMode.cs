using System.Diagnostics.CodeAnalysis;
using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types
{
    /// <summary>
    /// Very similar to AnalogProcessVariable, but eliminates mode metadata and conversions.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:FieldNamesMustNotContainUnderscore", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Reviewed. Suppression is OK here.")]
    public class AnalogProcessVariableNoMode : CompressorVariable<float>
    {
        /// <summary>
        /// The Variable this class is based upon.
        /// </summary>
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register Variable
        {
            // The Register is stored as Source on the base class, so Variable and Source always
            // refer to the same register.
            get
            {
                return Source;
            }
            set
            {
                Source = value;
            }
        }

        /// <summary>
        /// Gets the Variable's Address
        /// </summary>
        public override ushort Address
        {
            get
            {
                return Variable.Address;
            }
        }

        /// <summary>
        /// Gets the AddressString
        /// </summary>
        public override string AddressString
        {
            get
            {
                // Mode is always reported as 0 because this type carries no mode register; only
                // the value address is real.
                return string.Format("Mode: {0}; Value: {1};", 0, Variable.Address);
            }
        }

        /// <summary>
        /// Gets the Value via the GetValue method.
        /// Sets the Variable's Value via the SetValue method.
        /// </summary>
        public override object Value
        {
            get
            {
                // GetValue expects a two-element buffer; slot 1 stays zero here because there is
                // no mode word to supply.
                ushort[] content = new ushort[2];
                content[0] = Variable.Value;
                return GetValue(content);
            }

            set
            {
                // Editing is raised before the write so the register is marked as being edited
                // while SetValue runs.
                Variable.Editing = true;
                // Current raw register value, handed to SetValue alongside the new external value.
                ushort internalData = Variable.Value;
                object externalData = value;
                ushort[] content = new ushort[2];
                // Same two-slot layout as the getter, with slot 1 left at zero.
                content[0] = Variable.Value;
                SetValue(internalData, externalData, content);
            }
        }

        private bool inputIsMetric;

        /// <summary>
        /// Gets or sets a value indicating whether Temperatures are metric.
        /// </summary>
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public bool InputIsMetric
        {
            get
            {
                return inputIsMetric;
            }

            set
            {
                inputIsMetric = value;
            }
        }

        private bool writeAbsolute;

        /// <summary>
        /// Gets or sets a value indicating whether Temperatures are written as absolute values.
        /// </summary>
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public bool WriteAbsolute
        {
            get
            {
                return writeAbsolute;
            }

            set
            {
                writeAbsolute = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the AnalogProcessVariableNoMode class
        /// </summary>
        public AnalogProcessVariableNoMode()
            : base()
        {
            // Defaults: input treated as metric, temperatures written as absolute, and a scale of
            // 1 so raw values pass through unscaled.
            InputIsMetric = true;
            WriteAbsolute = true;
            Scale = 1;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Reads through Value so the text uses the same conversion as the displayed value.
            object value = Value;
            ushort[] content = new ushort[2];
            // The buffer is rebuilt from Source, which is the same register as Variable.
            content[0] = Source.Value;
            return ValueToString(value, content);
        }
    }
}
