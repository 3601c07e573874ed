/*
 * Declares the compressor controller's main register map as attributed properties of a partial
 * class. Its constructor only hands the register list to the base class. Each property names a
 * Modbus-style address through UseRegister, along with read and write restriction levels, a
 * register type and optional firmware-version gating. SetProperty attaches per-property settings
 * such as Scale, Mask or a pipe-separated Modes list. Several properties overlay the same
 * register: one status readout covers the whole word while boolean properties pick single bits by
 * mask. Some values also name helper registers, such as VariableScale or ActualSpeed, next to
 * their main register.
 */
using System.Collections.Generic;
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;

namespace BraleRio.Compressors
{
    public partial class CompressorControl : CompressorModelBase
    {
        /// <summary>
        /// Passes the supplied registers straight to CompressorModelBase and adds no state of its
        /// own, so all register lookup and binding for the attributed properties below is left to
        /// the base.
        /// </summary>
        public CompressorControl(List<Register> registers) : base(registers)
        {
        }

        #region Main Registers

        /// <summary>
        /// This and the next few telemetry values are read as floats under the
        /// CompressorDrivenOnActivity level and declare no write restriction level, unlike the
        /// configuration registers further down.
        /// </summary>
        [UseRegister(40021, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]        
        public Power PowerDemand { get; set; }

        /// <summary>
        /// Occupies 40022, the address directly after PowerDemand, so the main telemetry block runs
        /// contiguously from 40021 to 40027.
        /// </summary>
        [UseRegister(40022, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]
        public VoltageAC ThreePhaseVoltage { get; set; }

        /// <summary>
        /// The explicit Scale of 1 is set here and on DCBusVoltage; the other float telemetry
        /// values in this block carry no Scale at all.
        /// </summary>
        [UseRegister(40023, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]
        [SetProperty("Scale", 1f)]
        public Current ThreePhaseCurrent { get; set; }

        /// <summary>
        /// Mask 0xF keeps only the low four bits of the register word, which is exactly enough to
        /// index the four mode names listed, from Standby through Calibrate.
        /// </summary>
        [UseRegister(40024, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]
        [SetProperty("Modes", @"\OperationModeSystem_Standby/|\OperationModeSystem_Levitate/|\OperationModeSystem_Drive/|\OperationModeSystem_Calibrate/")]
        [SetProperty("Mask", (ushort)0xF)]
        public IndexedMode OperationMode_System { get; set; }


        /// <summary>
        /// Shares the float telemetry pattern of the current reading above, including an explicit
        /// Scale of 1, but reports the DC bus rather than a three-phase quantity.
        /// </summary>
        [UseRegister(40025, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]
        [SetProperty("Scale", 1f)]
        public VoltageDC DCBusVoltage { get; set; }

        /// <summary>
        /// The Modes list holds seventeen names: a leading None entry, then one name for each of
        /// the sixteen bits from 0x0001 up to 0x8000, in the same order as the bit properties that
        /// follow on this same register 40026.
        /// </summary>
        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]
        [SetProperty("Modes", @"\Fault_None/|\Fault_InverterTemperature/|\Fault_DischargeTemperature/|\Fault_SuctionPressure/|\Fault_DischargePressure/|\Fault_3PhaseOverCurrent/|\Fault_CavityTemperature/|\Fault_LeavingFluidTemperature/|\Fault_PressureRatio/|\Fault_Generic/|\Fault_Sensor/|\Fault_SCRTemperature/|\Fault_Lockout/|\Fault_WindingTemperature/|\Fault_Superheat/|\Fault_EarthLeakageCurrent/|\Fault_SoftStartTemperature/")]
        public StatusReadout FaultFlags { get; set; }

        /// <summary>
        /// First of the sixteen single-bit views of register 40026; it sits at the 0x0001 position
        /// in the readout list above and, unlike every sibling, sets no Mask attribute.
        /// </summary>
        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        public CompressorBool Fault_InverterTemperature { get; set; }

        /// <summary>
        /// Each following fault bit doubles the mask of the one before it, from 0x0002 here up to
        /// 0x8000, matching its position after None in the FaultFlags Modes list; changing a mask
        /// without reordering that list would break the pairing.
        /// </summary>
        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0002)]
        public CompressorBool Fault_DischargeTemperature { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0004)]
        public CompressorBool Fault_SuctionPressure { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0008)]
        public CompressorBool Fault_DischargePressure { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0010)]
        public CompressorBool Fault_3PhaseOverCurrent { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0020)]
        public CompressorBool Fault_CavityTemperature { get; set; }

        /// <summary>
        /// Carries HideFromFWVersionString 4.0.0, while the SoftStartTemperature bit at 0x8000
        /// carries ShowFromFWVersionString 4.0.0, so the set of visible fault bits depends on the
        /// connected firmware version.
        /// </summary>
        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit, HideFromFWVersionString = "4.0.0")]
        [SetProperty("Mask", (ushort)0x0040)]
        public CompressorBool Fault_LeavingFluidTemperature { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0080)]
        public CompressorBool Fault_PressureRatio { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0100)]
        public CompressorBool Fault_Generic { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0200)]
        public CompressorBool Fault_Sensor { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0400)]
        public CompressorBool Fault_SCRTemperature { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0800)]
        public CompressorBool Fault_Lockout { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x1000)]
        public CompressorBool Fault_WindingTemperature { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x2000)]
        public CompressorBool Fault_Superheat { get; set; }

        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x4000)]
        public CompressorBool Fault_EarthLeakageCurrent { get; set; }

        /// <summary>
        /// Top bit of the word (0x8000), shown only from firmware 4.0.0 onward through
        /// ShowFromFWVersionString.
        /// </summary>
        [UseRegister(40026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit, ShowFromFWVersionString = "4.0.0")]
        [SetProperty("Mask", (ushort)0x8000)]
        public CompressorBool Fault_SoftStartTemperature { get; set; }


        /// <summary>
        /// Follows the FaultFlags layout of None plus sixteen names in bit order, but uses Unknown_
        /// placeholders for bits 0x0200 through 0x1000 and 0x4000, which keeps later names such as
        /// Superheat at 0x2000 in their correct positions.
        /// </summary>
        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]
        [SetProperty("Modes", @"\Alarm_None/|\Alarm_InverterTemperature/|\Alarm_DischargeTemperature/|\Alarm_SuctionPressure/|\Alarm_DischargePressure/|\Alarm_3PhaseOverCurrent/|\Alarm_CavityTemperature/|\Alarm_LeavingFluidTemperature/|\Alarm_PressureRatio/|\Alarm_SCRTemperature/|\Unknown_0x0200/|\Unknown_0x0400/|\Unknown_0x0800/|\Unknown_0x1000/|\Alarm_Superheat/|\Unknown_0x4000/|\Alarm_SoftStartTemperature/")]
        public StatusReadout AlarmFlags { get; set; }

        /// <summary>
        /// Starts the single-bit views of alarm register 40027; it sets no Mask, and the masks of
        /// its siblings from 0x0002 onward match their places in the AlarmFlags list.
        /// </summary>
        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        public CompressorBool Alarm_InverterTemperature { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0002)]
        public CompressorBool Alarm_DischargeTemperature { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0004)]
        public CompressorBool Alarm_SuctionPressure { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0008)]
        public CompressorBool Alarm_DischargePressure { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0010)]
        public CompressorBool Alarm_3PhaseOverCurrent { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0020)]
        public CompressorBool Alarm_CavityTemperature { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0040)]
        public CompressorBool Alarm_LeavingFluidTemperature { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0080)]
        public CompressorBool Alarm_PressureRatio { get; set; }

        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x0100)]
        public CompressorBool Alarm_SCRTemperature { get; set; }

        /// <summary>
        /// Jumps from 0x0100 straight to 0x2000 because the bits in between, and 0x4000, only have
        /// Unknown_ placeholders in the AlarmFlags list and get no boolean property.
        /// </summary>
        [UseRegister(40027, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x2000)]
        public CompressorBool Alarm_Superheat { get; set; }

        /// <summary>
        /// Gated from firmware 4.3.0, a later threshold than the 4.0.0 used for the matching fault
        /// bit.
        /// </summary>
        [UseRegister(40027, MainRegister = true, ShowFromFWVersionString = "4.3.0", ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Bit)]
        [SetProperty("Mask", (ushort)0x8000)]
        public CompressorBool Alarm_SoftStartTemperature { get; set; }




        /// <summary>
        /// Unlike the fault and alarm words, this register sets both read and write levels to
        /// CompressorFactory and appears only from firmware 4.0.0. Its Modes list follows the same
        /// None-plus-sixteen-bits order as FaultFlags.
        /// </summary>
        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Modes", @"\FaultMask_None/|\FaultMask_InverterTemperature/|\FaultMask_DischargeTemperature/|\FaultMask_SuctionPressure/|\FaultMask_DischargePressure/|\FaultMask_3PhaseOverCurrent/|\FaultMask_CavityTemperature/|\FaultMask_LeavingFluidTemperature/|\FaultMask_PressureRatio/|\FaultMask_Generic/|\FaultMask_Sensor/|\FaultMask_SCRTemperature/|\FaultMask_Lockout/|\FaultMask_WindingTemperature/|\FaultMask_Superheat/|\FaultMask_EarthLeakageCurrent/|\FaultMask_SoftStartTemperature/")]
        public StatusReadout FaultMaskFlags { get; set; }

        /// <summary>
        /// Every per-bit mask property shares the factory read/write levels and the 4.0.0 gate of
        /// the readout above. Like the first fault and alarm bits, this one sets no Mask, and the
        /// rest count upward from 0x0002.
        /// </summary>
        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        public CompressorBool FaultMask_InverterTemperature { get; set; }

        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0002)]
        public CompressorBool FaultMask_DischargeTemperature { get; set; }

        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0004)]
        public CompressorBool FaultMask_SuctionPressure { get; set; }

        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0008)]
        public CompressorBool FaultMask_DischargePressure { get; set; }

        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0010)]
        public CompressorBool FaultMask_3PhaseOverCurrent { get; set; }

        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0020)]
        public CompressorBool FaultMask_CavityTemperature { get; set; }

        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0040)]
        public CompressorBool FaultMask_LeavingFluidTemperature { get; set; }

        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0080)]
        public CompressorBool FaultMask_PressureRatio { get; set; }

        /// <summary>
        /// Last individual mask bit declared here, at 0x0100; the higher bits named in the
        /// FaultMaskFlags list have no boolean property of their own.
        /// </summary>
        [UseRegister(40167, MainRegister = true, ShowFromFWVersionString = "4.0.0", ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Mask", (ushort)0x0100)]
        public CompressorBool FaultMask_Generic { get; set; }




        /// <summary>
        /// Shares register 41896 with QCK_PolePairs. This bit view is hidden from firmware 4.0.0
        /// onward, while QCK_PolePairs is shown from 4.0.0 onward, so each firmware version exposes
        /// only one reading of the register.
        /// </summary>
        [UseRegister(41896, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory, RegisterType = SpecialRegisterType.ConfigBit, HideFromFWVersionString = "4.0.0")]
        [SetProperty("Mask", (ushort)0x0001)]
        public CompressorBool IsSixPoleMotor { get; set; }

        /// <summary>
        /// Unsigned view of register 41896 with no Mask set, shown only on firmware 4.0.0 and
        /// later, which is exactly where IsSixPoleMotor is hidden.
        /// </summary>
        [UseRegister(41896, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorFactory, WriteRestrictionLevel = RestrictionLevel.CompressorFactory, RegisterType = SpecialRegisterType.ConfigBit, ShowFromFWVersionString = "4.0.0")]
        public CompressorUShort QCK_PolePairs { get; set; }

        /// <summary>
        /// Two Modes entries give the index values 0 and 1 the labels 12 kHz and 24 kHz. Reading is
        /// allowed at CompressorOrNetworkActivityOnly, but writing still requires
        /// CompressorFactory.
        /// </summary>
        [UseRegister(41897, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorOrNetworkActivityOnly, WriteRestrictionLevel = RestrictionLevel.CompressorFactory, RegisterType = SpecialRegisterType.ConfigBit)]
        [SetProperty("Modes", @"\12 kHz/|\24 kHz/")]
        public IndexedMode Is24kDriveEnabled { get; set; }

        /// <summary>
        /// Uses the same fixed Scale of 33.712 as the maximum below and needs CompressorAdmin just
        /// to read.
        /// </summary>
        [UseRegister(42025, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorAdmin, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 33.712f)]
        public VoltageDCFixed DC24BusVoltage_Min { get; set; }
        /// <summary>
        /// Paired with the minimum at 42025 and sharing its scale and restriction levels, so the
        /// two limits stay in the same units.
        /// </summary>
        [UseRegister(42026, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorAdmin, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 33.712f)]
        public VoltageDCFixed DC24BusVoltage_Max { get; set; }

        /// <summary>
        /// Register 41898 is also pulled in by name as VariableScale for several fixed-point
        /// voltages and for BackEMF below, so it feeds those values as well as this one.
        /// </summary>
        [UseRegister(41898, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 1f)]
        public VoltageDC DCBusVoltage_Nominal { get; set; }
        /// <summary>
        /// Declared at 41899, the address right after the nominal voltage, with the same levels and
        /// a Scale of 1.
        /// </summary>
        [UseRegister(41899, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 1f)]
        public Current DCBusCurrent_Nominal { get; set; }

        /// <summary>
        /// The only register in this group whose write level is CompressorOrNetworkActivityOnly
        /// rather than CompressorFactory.
        /// </summary>
        [UseRegister(41979, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorOrNetworkActivityOnly)]
        public Frequency SCRMainFrequency { get; set; }
        /// <summary>
        /// Combines its main register with 41898, read under the name VariableScale, and a fixed
        /// Scale of 1000. The over-voltage limit and the maximum bus voltage below repeat this
        /// exact pattern.
        /// </summary>
        [UseRegister(41980, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [UseRegister(41898, Name = "VariableScale", ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 1000f)]
        public VoltageDCFixed DCBusUnderVoltageLimit { get; set; }
        /// <summary>
        /// Same two-register layout, Scale and restriction levels as the under-voltage limit, read
        /// from 41981.
        /// </summary>
        [UseRegister(41981, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [UseRegister(41898, Name = "VariableScale", ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 1000f)]
        public VoltageDCFixed DCBusOverVoltageLimit { get; set; }
        /// <summary>
        /// Third value built from the main register plus the 41898 VariableScale helper with Scale
        /// 1000. It sets no Mask or Modes.
        /// </summary>
        [UseRegister(42001, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [UseRegister(41898, Name = "VariableScale", ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 1000f)]
        public VoltageDCFixed DCBusVoltage_Max { get; set; }
        /// <summary>
        /// Built from three registers: 42032 named EmfCoefficient (float, readable at
        /// CompressorAdmin), 41898 named VariableScale and 40100 named ActualSpeed. It has no
        /// SetProperty Scale, unlike the fixed-point voltages that also use VariableScale.
        /// </summary>
        [UseRegister(42032, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorAdmin, Name = "EmfCoefficient", RegisterType = SpecialRegisterType.Float)]
        [UseRegister(41898, Name = "VariableScale", ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [UseRegister(40100, Name = "ActualSpeed", ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, RegisterType = SpecialRegisterType.Float)]//Actual RPM is needed for calculation
        public BackEMF BackEMF { get; set; }

        /// <summary>
        /// Reads its main register as a float at CompressorAdmin level but otherwise follows the
        /// VariableScale-plus-Scale-1000 pattern of the bus voltage limits.
        /// </summary>
        [UseRegister(41891, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorAdmin, RegisterType = SpecialRegisterType.Float)]
        [UseRegister(41898, Name = "VariableScale", ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 1000f)]
        public VoltageDCFixed SCRRippleVoltage { get; set; }


        /// <summary>
        /// The Scale is the reciprocal of 327.68, which the compiler folds to about 0.0030518.
        /// Changing either literal changes every reported value of this percentage.
        /// </summary>
        [UseRegister(42002, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CompressorDrivenOnActivity, WriteRestrictionLevel = RestrictionLevel.CompressorFactory)]
        [SetProperty("Scale", 1.0f / 327.68f)]
        public Percentage GeneratorModeEnableLimit { get; set; }
        #endregion
    }
}
