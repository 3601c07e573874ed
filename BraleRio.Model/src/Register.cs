using System.ComponentModel;

namespace BraleRio.Model
{
	/// <summary>
	/// Holds one controller word plus its access rules, and raises PropertyChanged only when the
	/// stored value actually changes.
	/// </summary>
	public sealed class Register : INotifyPropertyChanged
	{
		#region Constants

		/// <summary>
		/// The key used in <see cref="Register.PropertyChanged"/> when the <see cref="Register.Value"/> value changes.
		/// </summary>
		public const string KEY_VALUE = "Register_Value";

		/// <summary>
		/// Prints address and value as four hex digits each, so address 0x9C41 holding 5 prints
		/// "Register: 0x9C41 = 0x0005".
		/// </summary>
		public const string FORMAT_TOSTRING = "Register: 0x{0:X4} = 0x{1:X4}";

		public const RestrictionLevel DEFAULT_READRESTRICTIONLEVEL = RestrictionLevel.None;
		public const RestrictionLevel DEFAULT_WRITERESTRICTIONLEVEL = RestrictionLevel.Denied;

		#endregion
		#region Declare

		public Register()
		{
			this.Targets = new System.Collections.Generic.List<UnitConversion.Types.CompressorVariableBase>();
			this.ReadRestrictionLevel = DEFAULT_READRESTRICTIONLEVEL;
			this.WriteRestrictionLevel = DEFAULT_WRITERESTRICTIONLEVEL;
		}

		public ushort Address { get; set; }
		public System.Collections.Generic.List<UnitConversion.Types.CompressorVariableBase> Targets { get; set; }

		/// <summary>
		/// True when the register contents are changing as a result of user interface editing.  The UI Update Thread will not overwrite the register while this is true.
		/// </summary>
		public bool Editing { get; set; }

		#region Restriction

		public OEMDisplayLevel OEMDisplay { get; set; }

		/// <summary>
		/// This is false until the first assignment, so a register that was never read can be told
		/// apart from one that holds zero.
		/// </summary>
		public bool hasValue;

		public SpecialRegisterType RegisterType { get; set; }

		private ushort value;
		public ushort Value
		{
			get { return this.value; }
			set
			{
				// The first assignment always notifies, even for zero, because hasValue is still
				// false; after that an equal value is dropped with no event.
				if (this.hasValue && this.value == value)
					return;

				this.value = value;
				this.hasValue = true;

				// The handler is checked for null so that a register with no subscribers can still
				// be assigned.
				if (this.propertyChanged != null)
					this.propertyChanged(this, new PropertyChangedEventArgs(KEY_VALUE));
			}
		}

		/// <summary>
		/// When a SMT session is secured at an access level that is equal to or greater than the <see cref="Register.ReadRestrictionLevel"/>, OEM registers can be read.
		/// Default is <see cref="RestrictionLevel.None"/>
		/// </summary>
		public RestrictionLevel ReadRestrictionLevel { get; set; }

		/// <summary>
		/// When a SMT session is secured at an access level that is equal to or greater than the <see cref="Register.WriteRestrictionLevel"/>, OEM registers can be written.
		/// Default is <see cref="RestrictionLevel.Denied"/>
		/// </summary>
		public RestrictionLevel WriteRestrictionLevel { get; set; }

		/// <summary>
		/// True when the controller takes writes for this register through <see cref="WriteValue"/>
		/// rather than <see cref="Value"/>.
		/// </summary>
		public bool ReadWriteDifferent { get; set; }

		public ushort WriteValue { get; set; }

		#endregion
		#region INotifyPropertyChanged

		private PropertyChangedEventHandler propertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { this.propertyChanged += value; }
			remove { this.propertyChanged -= value; }
		}

		#endregion

		#endregion
	}
}
