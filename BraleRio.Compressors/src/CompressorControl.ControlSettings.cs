/*
 * Declares this part of CompressorControl as a flat set of auto-properties, each bound by
 * UseRegister attributes to a numbered register and to the access levels needed to read or write
 * it. The properties hold no logic; scaling, masking and named modes are stated only as attribute
 * data on them. Some registers are shared: 40220 and 40240 each back two properties, 40029 is both
 * ControlMode's main register and a named extra register of IGVOpenPercentage, and 40413 is a
 * named extra register of both envelope coefficients. Where a property lists several registers,
 * exactly one is marked MainRegister and each of the others has a Name.
 */
namespace BraleRio.Compressors {
    using System;
    using BraleRio.Model;
    using BraleRio.Model.UnitConversion.Types;

    public partial class CompressorControl : CompressorModelBase {
        /// <summary>
        /// Only a read level is declared here, so the write restriction is whatever UseRegister
        /// defaults to; the same holds for every property below that omits WriteRestrictionLevel.
        /// </summary>
        [UseRegister(40050, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        public Percentage ChillerDemandPercentage { get; set; }

        [UseRegister(40055, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        public SpeedRotational Surge_Speed { get; set; }

        [UseRegister(40056, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        public SpeedRotational Choke_Speed { get; set; }

        /// <summary>
        /// Declared UShort, unlike the writable delay at 40059, which takes the default register
        /// type. Name "TotalSeconds" is given on every CompressorTimeSpan register in this file.
        /// </summary>
        [UseRegister(40060, MainRegister = true, RegisterType = SpecialRegisterType.UShort, ReadRestrictionLevel=RestrictionLevel.Read, Name = "TotalSeconds" )]
        public CompressorTimeSpan SuctionPressureAlarmDelayRemaining { get; set; }

        /// <summary>
        /// Four registers feed this value. 40088 is the read-only main register. CoolingSplitMode
        /// at 42063 is writable only at AtOrBelowFirstIndex. Version and Revision at 42044 and
        /// 42045 declare no restriction levels. Its mode list matches Startup_PrecoolConfiguration
        /// word for word, so keep the two lists in step if either changes.
        /// </summary>
        [UseRegister(40088, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        [UseRegister(42063, Name = "CoolingSplitMode", ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel = RestrictionLevel.AtOrBelowFirstIndex)]
        [UseRegister(42044, Name = "Version")]
        [UseRegister(42045, Name = "Revision")]
        [SetProperty("Modes", @"\CoolingMode_None/|\CoolingMode_Inverter/|\CoolingMode_Motor/|\CoolingMode_MotorInverter/")]
        public CoolingIndexedMode CoolingSolenoidStatus { get; set; }

        [UseRegister(42060, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        public Temperature StepperTemperature { get; set; }

        [UseRegister(41894, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, ShowFromFWVersionString="4.0.0")]
        public Temperature SoftStartTemperature { get; set; }

        [UseRegister(40391, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        public Temperature SaturationTemperature_Suction { get; set; }

        [UseRegister(40392, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        public Temperature SaturationTemperature_Discharge { get; set; }

        /// <summary>
        /// OutputIsAbsolute is set on this temperature and on no other in this file. Superheat sits
        /// at 40393, next to the two saturation temperatures at 40391 and 40392.
        /// </summary>
        [UseRegister(40393, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        [SetProperty("OutputIsAbsolute", true)]
        public Temperature SuctionSuperheat { get; set; }

        /// <summary>
        /// Both reading and writing this counter need Engineering level.
        /// </summary>
        [UseRegister(41816, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Engineering, WriteRestrictionLevel=RestrictionLevel.Engineering, RegisterType = SpecialRegisterType.UShort)]
        public CompressorUShort NoiseCounter { get; set; }

        /// <summary>
        /// Declared Boolean. Chiller_Enabled and the IGVFastStart flags are also CompressorBool
        /// values, but over UShort registers.
        /// </summary>
        [UseRegister(40493, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, RegisterType = SpecialRegisterType.Boolean)]
        public CompressorBool GeneratorModeActive { get; set; }

        /// <summary>
        /// Both read and write restrictions are Read, the same pairing used by
        /// PressureRatio_Minimum at 40032.
        /// </summary>
        [UseRegister(40028, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Read)]
        public Percentage Demand { get; set; }

        /// <summary>
        /// Mask 0x1F keeps the low five bits of register 40029, values 0 to 31, which is room for
        /// the six listed modes. The same register is attached to IGVOpenPercentage as
        /// CompressorControlMode with the same User write level and ReadWriteDifferent flag, so a
        /// change to one attribute should be mirrored in the other.
        /// </summary>
        [UseRegister(40029, MainRegister = true, WriteRestrictionLevel=RestrictionLevel.User, ReadWriteDifferent=true)]
        [SetProperty("Mask", (ushort)0x1F)]
        [SetProperty("Modes", @"\CtrlMode_Calibration/|\CtrlMode_LevitateOnly/|\CtrlMode_ManualControl/|\CtrlMode_AnalogInput/|\CtrlMode_ModbusNetwork/|\CtrlMode_ChillerControl/")]
        [SetProperty("RetainUnmaskedValues", false)]
        public ReadWriteDifferentBitwiseMode ControlMode { get; set; }

        /// <summary>
        /// Reads its main value from 40030, whose write needs Service. It also carries the control
        /// mode register 40029 and AccessLevel at 40425, declared as a Password register writable
        /// at Calibration.
        /// </summary>
        [UseRegister(40030, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service)]
        [UseRegister(40029, Name = "CompressorControlMode", WriteRestrictionLevel=RestrictionLevel.User, ReadWriteDifferent=true)]
        [UseRegister(40425, Name = "AccessLevel", WriteRestrictionLevel=RestrictionLevel.Calibration, RegisterType=SpecialRegisterType.Password)]
        public IGVOpeningPercent IGVOpenPercentage { get; set; }

        /// <summary>
        /// Chiller_Enabled through Chiller_GainI occupy consecutive registers 40051 to 40054, each
        /// readable at Read and writable at User. Chiller_Enabled is a boolean carried in a UShort
        /// register.
        /// </summary>
        [UseRegister(40051, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User, RegisterType=SpecialRegisterType.UShort)]
        public CompressorBool Chiller_Enabled { get; set; }

        [UseRegister(40052, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User)]
        [SetProperty("InputIsMetric", true)]
        public Temperature Chiller_SetPoint { get; set; }

        /// <summary>
        /// Scale 1.0 is set explicitly on both gains, while the other Percentage properties here
        /// declare no scale.
        /// </summary>
        [UseRegister(40053, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User)]
        [SetProperty("Scale", 1.0F)]
        public Percentage Chiller_GainP { get; set; }

        [UseRegister(40054, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User)]
        [SetProperty("Scale", 1.0F)]
        public Percentage Chiller_GainI { get; set; }

        /// <summary>
        /// Three modes are listed. No IndexOffset is set here, unlike ValveResetSpeed.
        /// </summary>
        [UseRegister(40232, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User)]
        [SetProperty("Modes", @"\ChillerControlMode_LeavingFluidTemp/|\ChillerControlMode_EnteringFluidTemp/|\ChillerControlMode_EvaporatorSatTemp/")]
        public IndexedMode Chiller_ControlMode { get; set; }

        [UseRegister(40394, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read)]
        public Temperature Chiller_ProcessValue { get; set; }

        /// <summary>
        /// Four diagnostic counters sit on consecutive registers 40516 to 40519. They are readable
        /// only at Calibration and declare no write level.
        /// </summary>
        [UseRegister(40516, MainRegister = true, RegisterType=SpecialRegisterType.UShort, ReadRestrictionLevel=RestrictionLevel.Calibration)]
        public CompressorUShort CapacityControlDiagnostic_StartupToFullVane { get; set; }

        [UseRegister(40517, MainRegister = true, RegisterType=SpecialRegisterType.UShort, ReadRestrictionLevel=RestrictionLevel.Calibration)]
        public CompressorUShort CapacityControlDiagnostic_PartVane { get; set; }

        [UseRegister(40518, MainRegister = true, RegisterType=SpecialRegisterType.UShort, ReadRestrictionLevel=RestrictionLevel.Calibration)]
        public CompressorUShort CapacityControlDiagnostic_PartVaneOrbit1 { get; set; }

        [UseRegister(40519, MainRegister = true, RegisterType=SpecialRegisterType.UShort, ReadRestrictionLevel=RestrictionLevel.Calibration)]
        public CompressorUShort CapacityControlDiagnostic_PartVaneOrbit2 { get; set; }

        /// <summary>
        /// Scale 0.1 gives one decimal place: a raw value of 25 multiplied by the scale is 2.5.
        /// </summary>
        [UseRegister(40032, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel = RestrictionLevel.Read)]
        [SetProperty("Scale", 0.1F)]
        public CompressorDecimal PressureRatio_Minimum { get; set; }

        /// <summary>
        /// The alarm factor and delay at 40058 and 40059 are User-writable settings. The
        /// remaining-delay value at 40060 is read-only.
        /// </summary>
        [UseRegister(40058, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User)]
        public Percentage SuctionPressureAlarmFactor { get; set; }

        [UseRegister(40059, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User, Name = "TotalSeconds" )]
        public CompressorTimeSpan SuctionPressureAlarmDelay { get; set; }
       
        /// <summary>
        /// Register 40220 is split between this property and Startup_PrecoolConfiguration. Mask
        /// 0xFF00 takes the high byte and 0xFF the low byte, so the two fields never overlap. Scale
        /// 0.00390625 is 1/256, which cancels the 8-bit position of the high byte: a word 0x0A03
        /// masks to 0x0A00, or 2560, and 2560 times 1/256 is 10.
        /// </summary>
        [UseRegister(40220, MainRegister = true, Name = "TotalSeconds", WriteRestrictionLevel=RestrictionLevel.Service)]
        [SetProperty("Mask", (ushort)0xFF00)]
        [SetProperty("Scale", 0.00390625F)]
        public CompressorTimeSpan Startup_PrecoolTime { get; set; }

        /// <summary>
        /// Low byte of 40220, indexing the same four cooling modes as CoolingSolenoidStatus.
        /// </summary>
        [UseRegister(40220, MainRegister = true, WriteRestrictionLevel=RestrictionLevel.Service)]
        [SetProperty("Mask", (ushort)0xFF)]
        [SetProperty("Modes", @"\CoolingMode_None/|\CoolingMode_Inverter/|\CoolingMode_Motor/|\CoolingMode_MotorInverter/")]
        public IndexedMode Startup_PrecoolConfiguration { get; set; }

        /// <summary>
        /// The delay flag and the remaining delay at 40302 and 40303 are readable only at
        /// Calibration and declare no write level.
        /// </summary>
        [UseRegister(40302, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Calibration)]
        public CompressorBool Startup_PrecoolDelayActive { get; set; }

        [UseRegister(40303, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Calibration, Name="TotalSeconds", ShowFromFWVersionString="4.0.0")]
        public CompressorTimeSpan Startup_PrecoolDelayRemaining { get; set; }

        [UseRegister(40311, MainRegister = true, ShowFromFWVersionString="4.2.0", WriteRestrictionLevel=RestrictionLevel.Service)]
        public CompressorBool Startup_CoolingModeOverride { get; set; }

        /// <summary>
        /// Mask 0x0004 picks bit 2 of 40231, so this flag occupies a single bit of that register.
        /// </summary>
        [UseRegister(40231, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Engineering)]
        [SetProperty("Mask", (ushort)0x0004)]
        public CompressorBool Envelope_PositiveCalculationMode { get; set; }

        /// <summary>
        /// Both step counts are readable at Service and writable only at Engineering.
        /// </summary>
        [UseRegister(40233, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Service, WriteRestrictionLevel=RestrictionLevel.Engineering)]
        public StepCount IGV_Steps_Max { get; set; }

        [UseRegister(40234, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Service, WriteRestrictionLevel=RestrictionLevel.Engineering)]
        public StepCount IGV_Steps_Init { get; set; }

        [UseRegister(40249, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.User)]
        public SpeedRotational Startup_RunContactCloseLimit { get; set; }

        /// <summary>
        /// Scale 0.00001 gives five decimal places: a raw 150000 multiplied by the scale is 1.5.
        /// Both reading and writing need User level.
        /// </summary>
        [UseRegister(40250, MainRegister = true, WriteRestrictionLevel=RestrictionLevel.User, ReadRestrictionLevel=RestrictionLevel.User)]
        [SetProperty("Scale", 0.00001F)]
        public CompressorDecimalLong PowerControlLoopGain { get; set; }

        [UseRegister(41812, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        public CompressorBool IGVFastStart_SkipNextOnStop { get; set; }

        /// <summary>
        /// Uses the same three-mode list as FastStartMode at 40319.
        /// </summary>
        [UseRegister(41813, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        [SetProperty("Modes", @"\Fast_Restart_Mode_Disabled/|\Fast_Restart_Mode_IGV_only/|\Fast_Restart_Mode_IGV_And_EXVs/")]
        public IndexedMode IGVFastStart_SkipONGeneratorMode { get; set; }

        /// <summary>
        /// The saved IGV position at 40203 and the restart trigger at 40205 are read-only status
        /// values. The first is a UShort step count and the second a Boolean.
        /// </summary>
        [UseRegister(40203, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Read, RegisterType=SpecialRegisterType.UShort)]
        public StepCount IGVFastStart_SavedIGVPosition { get; set; }

        [UseRegister(40205, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Read, RegisterType=SpecialRegisterType.Boolean)]
        public CompressorBool IGVFastStart_FastRestartTriggered { get; set; }

        /// <summary>
        /// The trigger mask is readable and writable only at Engineering.
        /// </summary>
        [UseRegister(40209, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Engineering, WriteRestrictionLevel=RestrictionLevel.Engineering, RegisterType=SpecialRegisterType.UShort)]
        public CompressorUShort IGVFastStart_FastRestartBMCSystemStateTriggerMask { get; set; }

        /// <summary>
        /// The cycle count limit at 40210 is writable at Service. The skipped-self-test counter at
        /// 40211 is read-only.
        /// </summary>
        [UseRegister(40210, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service)]
        public Restarts IGVFastStart_SkipBearingCheck_CycleCountLimit { get; set; }

        [UseRegister(40211, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, RegisterType=SpecialRegisterType.UShort)]
        public Restarts IGVFastStart_FastStartupBearingSelfTestSkippedCounter { get; set; }

        [UseRegister(41814, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        public CompressorBool IGVFastStart_InitializeOnIdle { get; set; }

        [UseRegister(40318, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Read, WriteRestrictionLevel = RestrictionLevel.Service, RegisterType=SpecialRegisterType.Boolean, ShowFromFWVersionString="4.1.0")]
        public CompressorBool IGVInitDirection { get; set; }

        [UseRegister(40319, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Read, WriteRestrictionLevel = RestrictionLevel.Service, RegisterType=SpecialRegisterType.UShort, ShowFromFWVersionString="4.2.0")]
        [SetProperty("Modes", @"\Fast_Restart_Mode_Disabled/|\Fast_Restart_Mode_IGV_only/|\Fast_Restart_Mode_IGV_And_EXVs/")]
        public IndexedMode FastStartMode { get; set; }

        /// <summary>
        /// Register 40240 is exposed twice: here as one of four named frequencies with IndexOffset
        /// 1, and as the plain number in ValveResetSpeedRaw. Both declare identical access levels
        /// and the same firmware version string.
        /// </summary>
        [UseRegister(40240, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType=SpecialRegisterType.UShort, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Modes", @"\CustomFrequency/|\243 Hz/|\178 Hz/|\89 Hz/")]
        [SetProperty("IndexOffset", (ushort)1)]
        public ValveControlFrequencyIndexedMode ValveResetSpeed { get; set; }

        [UseRegister(40240, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType=SpecialRegisterType.UShort, ShowFromFWVersionString="4.0.0")]
        public CompressorUShort ValveResetSpeedRaw { get; set; }

        /// <summary>
        /// Carries a second register, VariableScale at 41899, alongside a fixed Scale of 303.
        /// VariableScale is writable only at Engineering, while the current itself needs Service.
        /// </summary>
        [UseRegister(41817, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        [UseRegister(41899, Name = "VariableScale", ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Engineering)]
        [SetProperty("Scale", 303.0F)]
        public CurrentFixedRMS Startup_MinimumMotorCurrent { get; set; }
        
        /// <summary>
        /// Startup offsets and limits on 41818 to 41822 are readable at Read and writable at
        /// Service, each over a UShort register.
        /// </summary>
        [UseRegister(41818, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        public SpeedRotational Startup_StartSpeedOffset { get; set; }

        [UseRegister(41819, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        public SpeedRotational Startup_SpeedCompensation { get; set; }

        [UseRegister(41820, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        public Percentage Startup_MinimumStartSpeed { get; set; }

        [UseRegister(41821, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        public Percentage Startup_MotorStartIGV { get; set; }

        [UseRegister(41822, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service, RegisterType = SpecialRegisterType.UShort)]
        public CompressorUShort Startup_MotorAcceleration { get; set; }

        /// <summary>
        /// Declared Signed, unlike the UShort registers above; the current threshold at 41893 is
        /// Signed as well. InputIsAbsolute false appears on this property only.
        /// </summary>
        [UseRegister(41892, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Engineering, RegisterType = SpecialRegisterType.Signed)]
        [SetProperty("Scale", 1F)]
        [SetProperty("InputIsAbsolute", false)]
        [SetProperty("InputIsMetric", true)]
        public Temperature Cooling_Cavity_HighCurrentEnableTemperature { get; set; }
        [UseRegister(41893, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Read, WriteRestrictionLevel = RestrictionLevel.Engineering, RegisterType = SpecialRegisterType.Signed)]
        [SetProperty("Scale", 1.0F)]
        public Current Cooling_Cavity_HighCurrentThreshold { get; set; }
        /// <summary>
        /// VariableScale at 41898 is listed first, but 41982 carries the MainRegister flag. As with
        /// Startup_MinimumMotorCurrent, a fixed Scale sits alongside the variable one.
        /// </summary>
        [UseRegister(41898, Name = "VariableScale", ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Engineering)]
        [UseRegister(41982, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Engineering)]
        [SetProperty("Scale", 1000.0F)]
        public VoltageDCFixed Startup_BusVoltageThreshold { get; set; }

        /// <summary>
        /// The delay is in seconds like the other time spans, and writing it needs Engineering.
        /// </summary>
        [UseRegister(41983, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Engineering, Name = "TotalSeconds")]
        public CompressorTimeSpan Startup_BackgroundTaskStartDelay { get; set; }

        /// <summary>
        /// The recovery and warning orbit limits at 42027 and 42028 are readable at Read and
        /// writable at Service.
        /// </summary>
        [UseRegister(42027, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service)]
        public CompressorUShort Surge_OrbitLimit_Recovery { get; set; }

        [UseRegister(42028, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Read, WriteRestrictionLevel=RestrictionLevel.Service)]
        public CompressorUShort Surge_OrbitLimit_Warning { get; set; }

        /// <summary>
        /// Both coefficients carry CompressorModel at 40413 as a second register writable at
        /// Service, while writing the coefficient itself needs Engineering. Scale 0.0001 gives four
        /// decimal places: a raw 12345 multiplied by the scale is 1.2345.
        /// </summary>
        [UseRegister(42030, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Service, WriteRestrictionLevel=RestrictionLevel.Engineering)]
        [UseRegister(40413, Name = "CompressorModel", WriteRestrictionLevel = RestrictionLevel.Service)]
        [SetProperty("Scale", 0.0001F)]
        public EnvelopeCoefficient Envelope_CoefficientA { get; set; }

        [UseRegister(42031, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Service, WriteRestrictionLevel = RestrictionLevel.Engineering)]
        [UseRegister(40413, Name = "CompressorModel", WriteRestrictionLevel = RestrictionLevel.Service)]
        [SetProperty("Scale", 0.0001F)]
        public EnvelopeCoefficient Envelope_CoefficientB { get; set; }

        /// <summary>
        /// Both reading and writing the surge gain need Service, and no scale is declared.
        /// </summary>
        [UseRegister(42033, MainRegister = true, ReadRestrictionLevel=RestrictionLevel.Service, WriteRestrictionLevel=RestrictionLevel.Service)]
        public CompressorUShort Surge_Gain { get; set; }
    }
}
