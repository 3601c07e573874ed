/*
 * Declares the analog-output control settings and the surge, choke, IGV, low-lift and refrigerant
 * coefficient and shutdown settings of CompressorControl as auto-properties whose storage is
 * described only by attributes. Each UseRegister gives a register number, marks the register that
 * carries the value as MainRegister, and sets separate read and write restriction levels.
 * SetProperty attaches extra settings such as a Scale factor or a Modes list to the property's
 * value type. No property here has logic, so the number and order of registers are defined
 * entirely by these attributes.
 */
using System;
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;

namespace BraleRio.Compressors
{
    public partial class CompressorControl : CompressorModelBase
    {
        /// <summary>
        /// Holding register 40079 sits next to the analog block that runs from 40080 to 40087. It
        /// can be read only at ServiceMode level and written only at ClosedMSModbus level.
        /// </summary>
        [UseRegister(40079, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus, RegisterType = SpecialRegisterType.None)]
        public Percentage AnalogOutput { get; set; }

        /// <summary>
        /// The Modes list joins twelve entries with '|', and each entry is wrapped as \Name/. These
        /// attributes belong to AnalogControlMode below even though a blank line follows them.
        /// Adding, removing or reordering entries changes which entry lines up with each mode
        /// value.
        /// </summary>
        [SetProperty("Modes", "\\AnalogMode_Unknown/|" +
                              "\\AnalogMode_LoadBalance/|" +
                              "\\AnalogMode_DischargeP/|" +
                              "\\AnalogMode_IGV/|" +
                              "\\AnalogMode_Manual/|" +
                              "\\AnalogMode_FlangeTP/|" +
                              "\\AnalogMode_FlangeP_EWT/|" +
                              "\\AnalogMode_FlangeP_LIQT/|" +
                              "\\AnalogMode_SuctionP/|" +
                              "\\AnalogMode_Leaving/|" +
                              "\\AnalogMode_Entering/|" +
                              "\\AnalogMode_LIQT/")]

        [UseRegister(40080, MainRegister = true, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus, RegisterType = SpecialRegisterType.None)]
        public BitwiseMode AnalogControlMode { get; set; }

        /// <summary>
        /// Register 40080, the main register of AnalogControlMode, is bound again here without
        /// MainRegister under the name Mode. This lets the set-point value see the active mode,
        /// while 40081 (Variable) holds the set-point itself. Scale 1F leaves the raw number
        /// unscaled.
        /// </summary>
        [SetProperty("Scale", 1F)]
        [UseRegister(40080, Name = "Mode", WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus, RegisterType = SpecialRegisterType.None)]
        [UseRegister(40081, Name = "Variable", MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ServiceMode, RegisterType = SpecialRegisterType.None)]

        public AnalogProcessVariable AnalogSetPoint { get; set; }

        /// <summary>
        /// AnalogGainP, AnalogGainI and AnalogGainD each use one register, 40082, 40083 and 40084
        /// in that order, with the same restriction levels. None of them sets RegisterType, unlike
        /// the properties above.
        /// </summary>
        [UseRegister(40082, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus)]
        public Percentage AnalogGainP { get; set; }

        [UseRegister(40083, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus)]
        public Percentage AnalogGainI { get; set; }

        [UseRegister(40084, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus)]
        public Percentage AnalogGainD { get; set; }

        /// <summary>
        /// The two-entry Modes list uses the same \Name/| form as the control mode list. Here it
        /// feeds an IndexedMode rather than a BitwiseMode.
        /// </summary>
        [SetProperty("Modes", "\\AnalogAction_Direct/|" +
                              "\\AnalogAction_Reverse/")]
        [UseRegister(40085, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus)]
        public IndexedMode AnalogControlAction { get; set; }

        [UseRegister(40086, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus)]
        public Percentage AnalogStartPosition { get; set; }

        /// <summary>
        /// Name "TotalSeconds" binds the register to that part of CompressorTimeSpan, so the
        /// register holds the delay as a count of seconds.
        /// </summary>
        [UseRegister(40087, MainRegister = true, Name = "TotalSeconds", ReadRestrictionLevel = RestrictionLevel.ServiceMode, WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus)]
        public CompressorTimeSpan AnalogDelayTime { get; set; }

        /// <summary>
        /// This is the only analog setting stored in the 420xx block, and the only one readable
        /// just at ClosedMSModbus level. Its write level, Config, also differs from that of the
        /// other analog settings. Its Scale is a fixed float that converts between the raw register
        /// value and the Percentage.
        /// </summary>
        [SetProperty("Scale", 0.3921569F)]
        [UseRegister(42049, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ClosedMSModbus, WriteRestrictionLevel = RestrictionLevel.Config)]
        public Percentage AnalogOffset { get; set; }

        /// <summary>
        /// Like AnalogSetPoint, this reads the shared mode register 40080 next to its own value
        /// register, 40395. It sets no WriteRestrictionLevel on 40395.
        /// </summary>
        [UseRegister(40080, Name = "Mode", WriteRestrictionLevel = RestrictionLevel.ClosedMSModbus, RegisterType = SpecialRegisterType.None)]
        [UseRegister(40395, Name = "Variable", MainRegister = true, ReadRestrictionLevel = RestrictionLevel.ServiceMode, RegisterType = SpecialRegisterType.None)]
        public AnalogProcessVariable AnalogOutputProcessValue { get; set; }

        /// <summary>
        /// The surge, choke and IGV coefficients A to D fill the contiguous registers 42050 to
        /// 42059: surge at 42050–42053, choke at 42054–42057 and IGV at 42058–42059. Each is a
        /// single unscaled CompressorUShort.
        /// </summary>
        [UseRegister(42050, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Surge_CoefficientA { get; set; }

        [UseRegister(42051, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Surge_CoefficientB { get; set; }

        [UseRegister(42052, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Surge_CoefficientC { get; set; }

        [UseRegister(42053, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Surge_CoefficientD { get; set; }

        /// <summary>
        /// The E coefficients for surge, choke and low-lift choke lie outside their A–D blocks, at
        /// 40477, 40478 and 40479. They are the only properties here with ShowFromFWVersionString
        /// "4.3.0".
        /// </summary>
        [UseRegister(40477, MainRegister = true, ShowFromFWVersionString = "4.3.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Surge_CoefficientE { get; set; }

        [UseRegister(42054, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Choke_CoefficientA { get; set; }

        [UseRegister(42055, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Choke_CoefficientB { get; set; }

        [UseRegister(42056, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Choke_CoefficientC { get; set; }

        [UseRegister(42057, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Choke_CoefficientD { get; set; }

        [UseRegister(40478, MainRegister = true, ShowFromFWVersionString = "4.3.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort Choke_CoefficientE { get; set; }

        /// <summary>
        /// IGV has only the A and B coefficients, which are the last two registers of the
        /// 42050–42059 block.
        /// </summary>
        [UseRegister(42058, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort IGV_CoefficientA { get; set; }

        [UseRegister(42059, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort IGV_CoefficientB { get; set; }

        /// <summary>
        /// The low-lift choke coefficients A to D occupy 40525–40528, and the low-lift values
        /// continue at 40529–40531. All of them carry ShowFromFWVersionString "4.1.0".
        /// </summary>
        [UseRegister(40525, MainRegister = true, ShowFromFWVersionString = "4.1.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort LowLiftChoke_CoefficientA { get; set; }

        [UseRegister(40526, MainRegister = true, ShowFromFWVersionString = "4.1.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort LowLiftChoke_CoefficientB { get; set; }

        [UseRegister(40527, MainRegister = true, ShowFromFWVersionString = "4.1.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort LowLiftChoke_CoefficientC { get; set; }

        [UseRegister(40528, MainRegister = true, ShowFromFWVersionString = "4.1.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort LowLiftChoke_CoefficientD { get; set; }

        [UseRegister(40479, MainRegister = true, ShowFromFWVersionString = "4.3.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorUShort LowLiftChoke_CoefficientE { get; set; }

        /// <summary>
        /// Each demand-power coefficient pairs its own main register with register 40413, named
        /// CompressorModel. The same 40413 binding appears on both A and B. Scale 0.0001F converts
        /// a raw register value of 12345 to 1.2345.
        /// </summary>
        [SetProperty("Scale", 0.0001F)]
        [UseRegister(40413, Name = "CompressorModel", WriteRestrictionLevel = RestrictionLevel.Config)]
        [UseRegister(40529, MainRegister = true, ShowFromFWVersionString = "4.1.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public EnvelopeCoefficient LowLift_DemandPowerCoeffA { get; set; }

        [SetProperty("Scale", 0.0001F)]
        [UseRegister(40413, Name = "CompressorModel", WriteRestrictionLevel = RestrictionLevel.Config)]
        [UseRegister(40530, MainRegister = true, ShowFromFWVersionString = "4.1.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public EnvelopeCoefficient LowLift_DemandPowerCoeffB { get; set; }

        /// <summary>
        /// A CompressorBool on 40531, the register after the two demand-power coefficients. Both
        /// its read and write levels are Config, not WritableConfig.
        /// </summary>
        [UseRegister(40531, MainRegister = true, ShowFromFWVersionString = "4.1.0", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.Config)]
        public CompressorBool LowLift_CoeffSelector { get; set; }

        /// <summary>
        /// Three refrigerant entries in the same \Name/| form. This register alone sets
        /// RegisterType to SpecialRegisterType.UInt16, and reading it needs WritableConfig rather
        /// than Config.
        /// </summary>
        [SetProperty("Modes", "\\RefrigerantType_R134A/|" +
                              "\\RefrigerantType_R22/|" +
                              "\\RefrigerantType_R1234ze/")]

        [UseRegister(40450, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig, RegisterType = SpecialRegisterType.UInt16)]
        public IndexedMode RefrigerantID { get; set; }

        /// <summary>
        /// Each refrigerant coefficient is a CompressorSingleFloat stored across two consecutive
        /// registers. The Lower register is main and the Upper register follows it, so A_L uses
        /// 40451/40452. The eight coefficients therefore fill 40451 to 40466 with no gaps.
        /// </summary>
        [UseRegister(40451, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40452, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientA_L { get; set; }

        [UseRegister(40453, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40454, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientB_L { get; set; }

        [UseRegister(40455, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40456, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientC_L { get; set; }

        [UseRegister(40457, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40458, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientD_L { get; set; }

        /// <summary>
        /// The _H set continues directly after the _L set. A_H starts at 40459, and D_H ends at
        /// 40466.
        /// </summary>
        [UseRegister(40459, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40460, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientA_H { get; set; }

        [UseRegister(40461, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40462, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientB_H { get; set; }

        [UseRegister(40463, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40464, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientC_H { get; set; }

        [UseRegister(40465, MainRegister = true, Name = "Lower", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        [UseRegister(40466, Name = "Upper", ReadRestrictionLevel = RestrictionLevel.WritableConfig, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorSingleFloat Refrigerant_CoefficientD_H { get; set; }

        /// <summary>
        /// ShutdownSpeed and the shutdown timers use 40398 to 40400. ShutdownSpeed is a
        /// SpeedRotational and can be read and written at Config level.
        /// </summary>
        [UseRegister(40398, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.Config)]
        public SpeedRotational ShutdownSpeed { get; set; }

        [UseRegister(40399, MainRegister = true, Name = "TotalSeconds", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.Config)]
        public CompressorTimeSpan ShutdownTimerSetting { get; set; }

        /// <summary>
        /// WriteRestrictionLevel.Never makes the remaining time read-only, unlike
        /// ShutdownTimerSetting at 40399, which can be written at Config level. Both are stored as
        /// whole seconds.
        /// </summary>
        [UseRegister(40400, MainRegister = true, Name = "TotalSeconds", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.Never)]
        public CompressorTimeSpan ShutdownTimerRemaining { get; set; }

        /// <summary>
        /// Stored in seconds like the other shutdown timers, but writing it needs WritableConfig
        /// rather than Config.
        /// </summary>
        [UseRegister(40414, MainRegister = true, Name = "TotalSeconds", ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.WritableConfig)]
        public CompressorTimeSpan ShutdownTimerSettingMaxValue { get; set; }

        /// <summary>
        /// The interlock bypass flag is a CompressorBool on 40416, which sits between the timer
        /// maximum at 40414 and the refrigerant block.
        /// </summary>
        [UseRegister(40416, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Config, WriteRestrictionLevel = RestrictionLevel.Config)]
        public CompressorBool ShutdownInterlockBypass { get; set; }

    }
}
