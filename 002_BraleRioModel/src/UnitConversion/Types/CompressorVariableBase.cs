using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Root of every compressor variable; derived types supply the address, the restriction levels,
	/// raw-value conversion and parsing.
	/// </summary>
	public abstract class CompressorVariableBase : INotifyPropertyChanged
	{
		/// <summary>
		/// Attribute names used when a variable is written to or read from XML; renaming any of
		/// them changes the file format.
		/// </summary>
		public const string XSD_ATTRIBUTE_ADDRESS = "address";
		public const string XSD_ATTRIBUTE_FNAME = "friendlyname";
		public const string XSD_ATTRIBUTE_NAME = "name";
		public const string XSD_ATTRIBUTE_RAWVALUE = "rawvalue";
		public const string XSD_ATTRIBUTE_TYPE = "type";
		public const string XSD_ATTRIBUTE_VALUE = "value";
		private string description;
		private string formula;
		private bool isReadOnly;
		private int numberFormat;

		/// <summary>
		/// Keeps the converter and its handler together as one pair so the handler can later be
		/// detached from the same converter.
		/// </summary>
		private KeyValuePair<Converter,UnitConversionSystemBase.StringDelegate> resetEventHandler;

		private SpecialRegisterType parameterType;
		private List<ParameterProperty> parameterProperties;
		private string name;
		private Version showFromFWVersion;
		private Version hideFromFWVersion;

		public abstract RestrictionLevel ReadRestrictionLevel { get; }

		public virtual string Description { get; set; }
		public virtual string Formula { get; set; }
		public virtual bool Editing { get; set; }

		/// <summary>
		/// Returns whether this variable requires a numeric control for editing and display.
		/// </summary>
        public bool IsNumeric
        {
            get
            {
                // Covers exactly these seven CompressorVariable element types; a variable of any
                // other type, such as one deriving straight from this class, gets a non-numeric
                // control.
                var result = this is CompressorVariable<byte> ||
                    this is CompressorVariable<short> ||
                    this is CompressorVariable<int> ||
                    this is CompressorVariable<float> ||
                    this is CompressorVariable<sbyte> ||
                    this is CompressorVariable<ushort> ||
					this is CompressorVariable<uint>;
                return result;
            }
        }

		public abstract RestrictionLevel WriteRestrictionLevel { get; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public ParameterProperty[] Members
		{
			get;
		}

		public List<ParameterProperty> ParameterProperties
		{
			get;
			private set;
		}

		public SpecialRegisterType ParameterType { get; set; }

		public abstract ushort Address { get; }

		public ushort[] Addresses { get; }

		public virtual string AddressString { get; }

		public virtual string Name { get; set; }

		public virtual string NameKey { get; set; }

		public abstract object Value { get; set; }

		public string ValueText { get; }

		public abstract void Parse(string input);

		/// <summary>
		/// Returns the raw register words; SetRawValue must accept the same words in the same order
		/// for a value to round-trip.
		/// </summary>
		public abstract ushort[] GetRawValue();

		public abstract void SetRawValue(params ushort[] values);

		/// <summary>
		/// The int argument sets how far to step; the bool result tells whether the value was
		/// changed.
		/// </summary>
		public abstract bool Step(int scale);

		public abstract override string ToString();

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Specifies the firmware version the variable becomes visible from.
		/// <para>If this property is <see langword="null"/>, then the variable is not changed.</para>
		/// </summary>
		public Version ShowFromFWVersion { get; set; }

		/// <summary>
		/// Specifies the firmware version from which the variable will be hidden.
		/// <para>If this property is <see langword="null"/>, then the variable is not changed.</para>
		/// </summary>
		public Version HideFromFWVersion { get; set; }
	}
}
