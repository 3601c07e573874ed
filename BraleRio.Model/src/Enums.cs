namespace BraleRio.Model
{
	/// <summary>
	/// One ordered scale of access levels: a session secured at a level equal to or greater than
	/// a register's level may read or write it. Each block names the levels in its own words, so
	/// the names are aliases; names that label the same register share one value.
	/// </summary>
	public enum RestrictionLevel
	{
		None = 0,
		Test = None,
		Calibration = None,

		User = 1,
		Read = User,
		Minimum = User,
		Beginner = User,
		LocalUser = User,
		End_User = User,
		CustomerRead = User,
		CustomerWrite = User,
		Level1 = User,
		Indeterminate = User,
		MaintenanceRead = User,
		Service = User,
		Technitian = User,
		Administrator = User,
		Superuser = User,
		Debug = User,
		Factory = User,
		Config = User,
		CompressorDrivenOnActivity = User,
		CompressorOrNetworkActivityOnly = User,

		Commissioning = 2,
		Level2 = Commissioning,
		ServiceMode = Commissioning,
		WritableConfig = Commissioning,
		SeniorMaintenanceWrite = Commissioning,
		FunctionTest = Commissioning,
		Master = Commissioning,
		CompressorAdmin = Commissioning,
		AtOrBelowFirstIndex = Commissioning,

		Engineering = 3,
		Normal = Engineering,
		CompressorFactory = Engineering,
		Development = Engineering,
		Developer = Engineering,
		Support = Engineering,
		Manufacturer = Engineering,
		ATMOSMT = Engineering,
		Maximum = Engineering,

		Denied = 4,
		Impossible = Denied,
		Never = Denied,
		ClosedMSModbus = Denied,
	}

	/// <summary>
	/// Marks what a register holds; AccessCode, RS485Address and UnitsMode also name the model's
	/// special addresses.
	/// </summary>
	public enum SpecialRegisterType
	{
		None = 0,
		AccessCode, AccessLevel, Bit, BitField, BitMask, Boolean, ConfigBit, Date, EXVModeChars,
		EXVProcessVariable, EXVUnitsChars, FaultCountRegister, FilterMaskRegister, Flags, Float,
		HoldingRegister, Mode, Normal, Null, Password, RS485Address, ReadAndWrite, ReadOnly,
		SerialNumberPart, Setting, Signed, SignedHundredths, Status, UInt16, UShort, Uint32, Units,
		UnitsMode, UseMask,
	}

	public enum OEMDisplayLevel
	{
		None = 0,
	}

	/// <summary>
	/// The access level word held by the controller.
	/// </summary>
	public enum AccessLevel : ushort
	{
		None = 0,
	}

	[System.Flags]
	public enum ControlMode
	{
		IGV = 0x0001,
	}
}

namespace BraleRio.Model.Diagnostics
{
	/// <summary>
	/// A drive firmware version packed as major/minor nibbles; shown as its number.
	/// </summary>
	public enum VFD_Version
	{
	}
}

namespace BraleRio.Model.Language.ABO
{
	internal static class Strings
	{
		public static string BMC_Error_Cleared { get { return UnitConversion.BraleRioFormatting.GetString("BMC_Error_Cleared"); } }
	}
}
