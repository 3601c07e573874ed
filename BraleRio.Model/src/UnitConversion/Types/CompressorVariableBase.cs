using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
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
		/// <summary>
		/// True while any of the variable's registers is being edited; setting it marks all of them,
		/// so a link does not overwrite them meanwhile.
		/// </summary>
		public virtual bool Editing
		{
			get { return this.MappedRegisters.Any(r => r.Editing); }
			set
			{
				foreach (Register register in this.MappedRegisters)
					register.Editing = value;
			}
		}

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

		public virtual string ValueText { get { return this.ToString(); } }

		/// <summary>
		/// Sets Value from text in the type of the current value; text that does not fit throws a
		/// FormatException.
		/// </summary>
		public virtual void Parse(string input)
		{
			object current = this.Value;
			this.Value = Convert.ChangeType(input.Trim(), null == current ? typeof(string) : current.GetType(), CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the raw register words; SetRawValue must accept the same words in the same order
		/// for a value to round-trip.
		/// </summary>
		public virtual ushort[] GetRawValue()
		{
			return this.MappedRegisters.Select(r => r.Value).ToArray();
		}

		/// <summary>
		/// Stores the words straight into the registers, as a read from the controller does; it
		/// raises no user update.
		/// </summary>
		public virtual void SetRawValue(params ushort[] values)
		{
			Register[] registers = this.MappedRegisters;
			for (int i = 0; i < registers.Length && i < values.Length; i++)
				registers[i].Value = values[i];
		}

		/// <summary>
		/// The registers mapped onto this variable's register properties, in declaration order.
		/// </summary>
		protected Register[] MappedRegisters
		{
			get
			{
				return this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.PropertyType == typeof(Register) && p.GetIndexParameters().Length == 0)
					.Select(p => (Register)p.GetValue(this))
					.Where(r => null != r)
					.Distinct()
					.ToArray();
			}
		}

		/// <summary>
		/// The int argument sets how far to step; the bool result tells whether the value was
		/// changed.
		/// </summary>
		public virtual bool Step(int scale)
		{
			object before = this.Value;
			if (!this.IsNumeric || null == before)
				return false;
			this.Value = Convert.ChangeType(Convert.ToDouble(before) + scale, before.GetType());
			return !before.Equals(this.Value);
		}

		public override string ToString()
		{
			object value = this.Value;
			return null == value ? String.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Parses the first argument, when there is one, and gives the value text.
		/// </summary>
		public virtual string ExecuteCommand(params string[] values)
		{
			if (null != values && values.Length > 0)
				this.Parse(values[0]);
			return this.ValueText;
		}

		/// <summary>
		/// The register that holds the value word; AnalogProcessVariable and its kin write it
		/// through <see cref="Register_Value"/>.
		/// </summary>
		protected virtual Register ValueRegister { get { return this.MappedRegisters.FirstOrDefault(); } }

		/// <summary>
		/// Reads or writes the value register as one word; a negative number is stored as its
		/// 16-bit two's complement.
		/// </summary>
		protected object Register_Value
		{
			get { return this.ValueRegister.Value; }
			set
			{
				this.ValueRegister.Value = unchecked((ushort)(int)Math.Round(Convert.ToDouble(value)));
				this.OnUserRegisterUpdate(this.ValueRegister);
			}
		}

		/// <summary>
		/// Set by <see cref="CompressorModelBase"/>: the register the main UseRegister names, and the
		/// model's user update.
		/// </summary>
		internal Register mainRegister;

		protected ushort MainAddress { get { return null == this.mainRegister ? (ushort)0 : this.mainRegister.Address; } }

		protected RestrictionLevel MainReadRestrictionLevel { get { return null == this.mainRegister ? Register.DEFAULT_READRESTRICTIONLEVEL : this.mainRegister.ReadRestrictionLevel; } }

		protected RestrictionLevel MainWriteRestrictionLevel { get { return null == this.mainRegister ? Register.DEFAULT_WRITERESTRICTIONLEVEL : this.mainRegister.WriteRestrictionLevel; } }
		internal Action<Register> userRegisterUpdate;

		/// <summary>
		/// Tells the model that a caller changed these registers, so a link writes them to the
		/// controller.
		/// </summary>
		protected void OnUserRegisterUpdate(params Register[] registers)
		{
			try
			{
				foreach (Register register in registers)
					if (null != register && null != this.userRegisterUpdate)
						this.userRegisterUpdate(register);
			}
			finally
			{
				// A write that fails still frees the registers, so later reads update them again.
				foreach (Register register in registers)
					if (null != register)
						register.Editing = false;
			}
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.Value)));
		}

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
