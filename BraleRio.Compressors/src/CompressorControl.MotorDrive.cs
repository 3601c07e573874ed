/*
 * Maps the compressor controller's motor-drive data onto numbered device registers, using only
 * attributes on auto-properties and no logic of its own. The motor fault status register 40107 is
 * exposed twice: once as a StatusReadout with a list of mode names, and again as a set of
 * CompressorBool flags that each select one bit through a Mask. Register 41999 repeats that layout
 * for the motor fault mask. The remaining properties bind voltage, power, current, speed and PWM
 * values, and many of them add a Scale factor. Several also name a second register called
 * VariableScale, which is 40025 for the two voltages and 41899 for the current-like values.
 * PowerFactor gathers the voltage, current and scaling registers that the single-value properties
 * also read, and a RestrictionLevel on each register sets who may read or write it.
 */
using System;
using BraleRio.Model;
using BraleRio.Model.UnitConversion;
using BraleRio.Model.UnitConversion.Types;

namespace BraleRio.Compressors
{

    public partial class CompressorControl
        : CompressorModelBase
    {

        #region registers

        /// <summary>
        /// The Modes list holds 17 names: Fault_None, then one name for each fault, in the same
        /// order as the flag masks below, which rise from 2 to 32768. Every property up to
        /// MotorFaultRaw_StartupMode names 40107 as its main register, so they all read one
        /// register. This one reads it as a whole HoldingRegister, and the rest read it as Flags.
        /// </summary>
        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.HoldingRegister
            )]
        [SetProperty("Modes", "\\Fault_None/|\\MotorFault_SinglePhaseOverCurrent/|\\MotorFault_DCBusOvervoltage/|\\MotorFault_HighCurrentWarning/|\\MotorFault_HighCurrentFault/|\\MotorFault_InverterError/|\\MotorFault_RotorMayBeLocked/|\\MotorFault_BearingError/|\\MotorFault_BearingWarning/|\\MotorFault_NoCurrent/|\\MotorFault_DCBusUnderOverVoltageFault/|\\MotorFault_24VDC/|\\MotorFault_LowBackEMF/|\\MotorFault_EEPROMChecksumError/|\\MotorFault_GeneratorMode/|\\MotorFault_SCRPhaseLoss/|\\MotorFault_StartupMode/")]
        public StatusReadout MotorFaultsRaw { get; set; }

        /// <summary>
        /// Same register and access level as MotorFaultsRaw, but typed Flags so that a single fault
        /// can be read as a CompressorBool. The properties that follow repeat this pattern and
        /// differ only in their Mask.
        /// </summary>
        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        public CompressorBool MotorFaultRaw_SinglePhaseOverCurrent { get; set; }

        /// <summary>
        /// Every Mask from here on is a single power of two, so each flag covers exactly one bit of
        /// 40107. Mask 2 is bit 1 and 4 is bit 2, up to 32768 for bit 15. For example, a register
        /// value of 36 (32 + 4) has exactly the RotorMayBeLocked and HighCurrentWarning bits set.
        /// </summary>
        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)2)]
        public CompressorBool MotorFaultRaw_DCBusOvervoltage { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)4)]
        public CompressorBool MotorFaultRaw_HighCurrentWarning { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)8)]
        public CompressorBool MotorFaultRaw_HighCurrentFault { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)16)]
        public CompressorBool MotorFaultRaw_InverterError { get; set; }

        /// <summary>
        /// 32 is bit 5, since 2^5 = 32.
        /// </summary>
        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)32)]
        public CompressorBool MotorFaultRaw_RotorMayBeLocked { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)64)]
        public CompressorBool MotorFaultRaw_BearingError { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)128)]
        public CompressorBool MotorFaultRaw_BearingWarning { get; set; }

        /// <summary>
        /// 256 is bit 8, the lowest bit of the register's upper byte. The flags from here up to
        /// StartupMode all read the upper byte.
        /// </summary>
        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)256)]
        public CompressorBool MotorFaultRaw_NoCurrent { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)512)]
        public CompressorBool MotorFaultRaw_DCBusUnderOverVoltageFault { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)1024)]
        public CompressorBool MotorFaultRaw_24VDC { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)2048)]
        public CompressorBool MotorFaultRaw_LowBackEMF { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)4096)]
        public CompressorBool MotorFaultRaw_EEPROMChecksumError { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)8192)]
        public CompressorBool MotorFaultRaw_GeneratorMode { get; set; }

        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)16384)]
        public CompressorBool MotorFaultRaw_SCRPhaseLoss { get; set; }

        /// <summary>
        /// 32768 is the top bit of the 16-bit register. The literal fits only because the mask is
        /// cast to ushort, since a signed short stops at 32767.
        /// </summary>
        [UseRegister(40107
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Mask", (ushort)32768)]
        public CompressorBool MotorFaultRaw_StartupMode { get; set; }

        /// <summary>
        /// Second bitfield, with the same 17-name layout as MotorFaultsRaw but the FaultMask
        /// prefix. Both reading and writing 41999 need Development level. Unlike 40107, this
        /// register and its flags set no RegisterType.
        /// </summary>
        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Modes", "\\FaultMask_None/|\\MotorFaultMask_SinglePhaseOverCurrent/|\\MotorFaultMask_DCBusOvervoltage/|\\MotorFaultMask_HighCurrentWarning/|\\MotorFaultMask_HighCurrentFault/|\\MotorFaultMask_InverterError/|\\MotorFaultMask_RotorMayBeLocked/|\\MotorFaultMask_BearingError/|\\MotorFaultMask_BearingWarning/|\\MotorFaultMask_NoCurrent/|\\MotorFaultMask_DCBusUnderOverVoltageFault/|\\MotorFaultMask_24VDC/|\\MotorFaultMask_LowBackEMF/|\\MotorFaultMask_EEPROMChecksumError/|\\MotorFaultMask_GeneratorMode/|\\MotorFaultMask_SCRPhaseLoss/|\\MotorFaultMask_StartupMode/")]
        public StatusReadout MotorFaultMask { get; set; }

        /// <summary>
        /// This flag and the ones after it reuse the masks of the 40107 flags of the same name, so
        /// bit n of 41999 lines up with bit n of the fault register. The two sets differ in their
        /// register number and access levels.
        /// </summary>
        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CompressorBool MotorFaultMask_SinglePhaseOverCurrent { get; set; }

        /// <summary>
        /// A mask of 2 here selects the same bit as MotorFaultRaw_DCBusOvervoltage does in 40107.
        /// </summary>
        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)2)]
        public CompressorBool MotorFaultMask_DCBusOvervoltage { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)4)]
        public CompressorBool MotorFaultMask_HighCurrentWarning { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)8)]
        public CompressorBool MotorFaultMask_HighCurrentFault { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)16)]
        public CompressorBool MotorFaultMask_InverterError { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)32)]
        public CompressorBool MotorFaultMask_RotorMayBeLocked { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)64)]
        public CompressorBool MotorFaultMask_BearingError { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)128)]
        public CompressorBool MotorFaultMask_BearingWarning { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)256)]
        public CompressorBool MotorFaultMask_NoCurrent { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)512)]
        public CompressorBool MotorFaultMask_DCBusUnderOverVoltageFault { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)1024)]
        public CompressorBool MotorFaultMask_24VDC { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)2048)]
        public CompressorBool MotorFaultMask_LowBackEMF { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)4096)]
        public CompressorBool MotorFaultMask_EEPROMChecksumError { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)8192)]
        public CompressorBool MotorFaultMask_GeneratorMode { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)16384)]
        public CompressorBool MotorFaultMask_SCRPhaseLoss { get; set; }

        [UseRegister(41999
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Mask", (ushort)32768)]
        public CompressorBool MotorFaultMask_StartupMode { get; set; }

        /// <summary>
        /// Reads 41888 as Flags at Development level and pairs it with 40025, named VariableScale,
        /// which User level can read. The fixed Scale of 1f is set alongside that second register.
        /// PowerFactor also reads 41888, under the name MotorVoltageVd, at Support level.
        /// </summary>
        [UseRegister(41888
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , RegisterType = SpecialRegisterType.Flags
            )]
        [UseRegister(40025
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.HoldingRegister
            )]
        [SetProperty("Scale", 1f)]
        public VoltageDCFixedRMS MotorVoltage_Vd { get; set; }

        /// <summary>
        /// Uses the same main-register type and the same VariableScale register, 40025, as
        /// MotorVoltage_Vd, but sets no Scale property. PowerFactor reads 40520 as MotorVoltageVq.
        /// </summary>
        [UseRegister(40520
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , RegisterType = SpecialRegisterType.Flags
            )]
        [UseRegister(40025
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.HoldingRegister
            )]
        public VoltageDCFixedRMS MotorVoltage_Vq { get; set; }

        /// <summary>
        /// Scale 0.01 is the only fractional Scale below 0.1 in this group apart from
        /// MotorSpeed_LockMin. Registers 40521 to 40523 are the only ones here whose
        /// WriteRestrictionLevel is Indeterminate.
        /// </summary>
        [UseRegister(40521
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Indeterminate
            , RegisterType = SpecialRegisterType.HoldingRegister
            )]
        [SetProperty("Scale", 0.01f)]
        public Power _regMotorKW { get; set; }

        /// <summary>
        /// The only property in this file typed BitMask. It reads 40523 as a single CompressorBool.
        /// </summary>
        [UseRegister(40523
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Indeterminate
            , RegisterType = SpecialRegisterType.BitMask
            )]
        public CompressorBool regFieldWeakeningState { get; set; }

        /// <summary>
        /// Four PWM mode names (Normal, Clamped, Shortcut, 50%) for register 40522, which is
        /// declared after 40523 even though its number is lower.
        /// </summary>
        [UseRegister(40522
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Indeterminate
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Modes", "\\Normal/|\\Clamped/|\\Shortcut/|\\50%/")]
        public IndexedMode regPwmMode { get; set; }

        /// <summary>
        /// Main register 41889, read as Flags, with 41899 as its VariableScale and a Scale of 303.
        /// Several current properties below reuse this same 41899 and 303 pairing, and Development
        /// level is needed to write 41899.
        /// </summary>
        [UseRegister(41889
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , RegisterType = SpecialRegisterType.Flags
            )]
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 303f)]
        public CurrentSquared MotorCurrentVector { get; set; }

        /// <summary>
        /// Reads 41890, the register after MotorCurrentVector, with no Scale and no VariableScale
        /// register.
        /// </summary>
        [UseRegister(41890
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , RegisterType = SpecialRegisterType.Flags
            )]
        public VectorLength MotorDemandVector { get; set; }

        /// <summary>
        /// 1.8311106 is the Scale shared by the three speed registers 42003, 42009 and 42010.
        /// MinimumSpeed and OperationalSpeedRange are also SpeedRotational but set no Scale.
        /// </summary>
        [UseRegister(42003
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 1.8311106f)]
        public SpeedRotational MaximumSpeed { get; set; }

        /// <summary>
        /// The attributes come in a different order from the properties above. The main register is
        /// still the one marked MainRegister = true (42006), and 41899 is picked out by its Name.
        /// Unlike its neighbours, this property is typed CurrentFixed rather than CurrentFixedRMS.
        /// </summary>
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 303f)]
        [UseRegister(42006
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CurrentFixed MaximumMotorCurrent { get; set; }

        /// <summary>
        /// Main register 42007 with the usual 303 Scale and VariableScale 41899. Here the
        /// SetProperty sits between the two register attributes.
        /// </summary>
        [UseRegister(42007
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 303f)]
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CurrentFixedRMS Startup_MotorCurrentId_MinStart { get; set; }

        /// <summary>
        /// Same 41899 and 303 scaling as the other startup current at 42007; its main register,
        /// 42008, follows directly after it.
        /// </summary>
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [UseRegister(42008
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 303f)]
        public CurrentFixedRMS Startup_MotorCurrentId_ReferenceIdStart { get; set; }

        /// <summary>
        /// Shares the 1.8311106 Scale with MaximumSpeed and with SpeedDampingRampOff at 42010.
        /// </summary>
        [UseRegister(42009
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 1.8311106f)]
        public SpeedRotational SpeedDampingRampOn { get; set; }

        [UseRegister(42010
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 1.8311106f)]
        public SpeedRotational SpeedDampingRampOff { get; set; }

        /// <summary>
        /// 42011 to 42013 are three consecutive SpeedStepFrequency registers with no Scale. Any
        /// scaling they have must come from that type rather than from an attribute in this file.
        /// </summary>
        [UseRegister(42011
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public SpeedStepFrequency SpeedStep_Max { get; set; }

        [UseRegister(42012
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public SpeedStepFrequency SpeedStep_LoopClose { get; set; }

        [UseRegister(42013
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public SpeedStepFrequency SpeedStep_Min { get; set; }

        /// <summary>
        /// Register 42014 follows the same 41899 and 303 scaling pattern as the other
        /// CurrentFixedRMS settings.
        /// </summary>
        [UseRegister(42014
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 303f)]
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CurrentFixedRMS MotorCurrent_Iq_LockMin { get; set; }

        /// <summary>
        /// Both reading and writing 42018 need Development level. The value is a plain
        /// CompressorFixed with no Scale and no VariableScale register.
        /// </summary>
        [UseRegister(42018
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CompressorFixed MotorDemandVectorClampLimit { get; set; }

        /// <summary>
        /// Writable setting at 42019, with User read access and the shared 41899 and 303 current
        /// scaling.
        /// </summary>
        [UseRegister(42019
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 303f)]
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CurrentFixedRMS MotorCurrent_Iq_Target { get; set; }

        /// <summary>
        /// Typed DampingFactor, but it still declares the current Scale of 303 and the 41899
        /// VariableScale register, like the current settings around it. Both reading and writing
        /// need Development level.
        /// </summary>
        [UseRegister(42020
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 303f)]
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public DampingFactor MotorCurrent_DampingFactor { get; set; }

        /// <summary>
        /// Main register 42037 carries no Scale, unlike MaximumSpeed at 42003, even though both are
        /// SpeedRotational.
        /// </summary>
        [UseRegister(42037
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public SpeedRotational MinimumSpeed { get; set; }

        /// <summary>
        /// Development level is needed to both read and write 42038, and no Scale is set.
        /// </summary>
        [UseRegister(42038
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public SpeedRotational OperationalSpeedRange { get; set; }

        /// <summary>
        /// Reads 42040 as Flags and sets no WriteRestrictionLevel. Its Scale of 218.463 differs
        /// from the 303 that the other 41899-scaled currents use, even though it names the same
        /// VariableScale register. PowerFactor reads 42040 as MotorCurrentIq.
        /// </summary>
        [UseRegister(42040
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [SetProperty("Scale", 218.463f)]
        [UseRegister(41899
            , Name = "VariableScale"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CurrentFixedRMS MotorCurrent_Iq { get; set; }

        /// <summary>
        /// 0.03051851 is the smallest Scale in this file and the only one applied to a Frequency
        /// property.
        /// </summary>
        [UseRegister(42067
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.Development
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [SetProperty("Scale", 0.03051851f)]
        public Frequency MotorSpeed_LockMin { get; set; }

        /// <summary>
        /// Main register 40102 plus five named input registers. Vd comes from 41888 and Vq from
        /// 40520, both readable here at Support level rather than the Development level of their
        /// own properties. Iq comes from 42040, and the scaling comes from 41898 (VoltageScaling)
        /// and 41899 (CurrentScaling). The voltage inputs here are scaled by 41898, while
        /// MotorVoltage_Vd and MotorVoltage_Vq name 40025 as their VariableScale.
        /// </summary>
        [UseRegister(40102
            , MainRegister = true
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.HoldingRegister
            )]
        [UseRegister(41888
            , Name = "MotorVoltageVd"
            , ReadRestrictionLevel = RestrictionLevel.Support
            , RegisterType = SpecialRegisterType.Flags
            )]
        [UseRegister(40520
            , Name = "MotorVoltageVq"
            , ReadRestrictionLevel = RestrictionLevel.Support
            , RegisterType = SpecialRegisterType.Flags
            )]
        [UseRegister(41898
            , Name = "VoltageScaling"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        [UseRegister(42040
            , Name = "MotorCurrentIq"
            , ReadRestrictionLevel = RestrictionLevel.User
            , RegisterType = SpecialRegisterType.Flags
            )]
        [UseRegister(41899
            , Name = "CurrentScaling"
            , ReadRestrictionLevel = RestrictionLevel.User
            , WriteRestrictionLevel = RestrictionLevel.Development
            )]
        public CalculatedPowerFactor PowerFactor { get; set; }

        #endregion
    }


}
