/*
 * Maps compressor protection settings, timers, live readings and fault flags onto Modbus registers
 * through attributes alone; no property here has logic of its own. Each UseRegister gives a
 * register address, the access levels needed to read and write it, and, on some, the firmware
 * string from which the property is shown. SetProperty lines configure the value object that holds
 * the register value, such as its scale, bit mask, unit flags or mode names. Several properties
 * share one register and split it by mask, so a change to any mask or address must be checked
 * against every other property on that address.
 */
using BraleRio.Model;
using BraleRio.Model.UnitConversion;
using BraleRio.Model.UnitConversion.Types;
using BraleRio.Remote;
using Communication.Modbus;

namespace BraleRio.Compressors
{
    public partial class CompressorControl : CompressorModelBase
    {
        /// <summary>
        /// Startup cavity temperature limit at 0x9DFA. It can be read at Engineering level, needs
        /// Developer level to write, and is shown from firmware string 4.0.0. The SetProperty lines
        /// mark the value as relative (InputIsAbsolute false) and metric, with a unit scale. The
        /// other configurable temperature limits in this file repeat this setup, except
        /// FaultLimit_Superheat.
        /// </summary>
        [UseRegister(0x9DFA, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Engineering,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                ShowFromFWVersionString = "4.0.0")]
        [SetProperty("InputIsAbsolute", false)]
        [SetProperty("InputIsMetric", true)]
        [SetProperty("Scale", 1f)]
        public Temperature FaultLimit_CavityTemperatureStartUp { get; set; }

        /// <summary>
        /// Timer that pairs with the limit above at the adjacent register 0x9DF8, behind the same
        /// firmware gate. Every CompressorTimeSpan in this file names its register TotalSeconds and
        /// either sets Scale 1 or sets no scale.
        /// </summary>
        [UseRegister(0x9DF8, Name = "TotalSeconds",
                MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                ShowFromFWVersionString = "4.0.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan Timer_CavityTemperatureStartUp { get; set; }

        /// <summary>
        /// Differs from the other temperature limits: it sets OutputIsAbsolute true and leaves
        /// InputIsAbsolute unset, so copying a neighbour's attribute set onto it would change its
        /// configuration. It has no ShowFromFWVersionString and so no firmware gate.
        /// </summary>
        [UseRegister(0xA44E, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Developer)]
        [SetProperty("OutputIsAbsolute", true)]
        [SetProperty("InputIsMetric", true)]
        [SetProperty("Scale", 1f)]
        public Temperature FaultLimit_Superheat { get; set; }

        /// <summary>
        /// The four FaultLimit_*Count properties all map to 0xA357 and split it into four 4-bit
        /// fields with the disjoint masks 0x0F, 0xF0, 0xF00 and 0xF000. Writing one count writes a
        /// shared word, so the other nibbles must survive the write. This field is the low nibble
        /// and sets no scale: a raw 0x1234 masks to 4.
        /// </summary>
        [UseRegister(0xA357, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Developer,
                WriteRestrictionLevel = RestrictionLevel.Developer)]
        [SetProperty("Mask", (ushort)0x0F)]
        public CompressorUShort FaultLimit_DCBusUnderOverVoltageFaultCount { get; set; }

        /// <summary>
        /// Bits 4–7. Scale 0.0625 is 1/16, which brings the field down to a 0–15 range: raw 0x1234
        /// masks to 0x30 (48), and 48 × 0.0625 = 3.
        /// </summary>
        [UseRegister(0xA357, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Developer,
                WriteRestrictionLevel = RestrictionLevel.Developer)]
        [SetProperty("Mask", (ushort)0xF0)]
        [SetProperty("Scale", .0625f)]
        public CompressorUShort FaultLimit_SinglePhaseOverCurrentCount { get; set; }

        /// <summary>
        /// Bits 8–11, with Scale 0.00390625 (1/256): raw 0x1234 masks to 0x200 (512), and 512 ×
        /// 0.00390625 = 2.
        /// </summary>
        [UseRegister(0xA357, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Developer,
                WriteRestrictionLevel = RestrictionLevel.Developer)]
        [SetProperty("Mask", (ushort)0xF00)]
        [SetProperty("Scale", .00390625f)]
        public CompressorUShort FaultLimit_DCBusOvervoltageFaultCount { get; set; }

        /// <summary>
        /// Bits 12–15. The scale is 1/4096 rounded to float precision, so raw 0x1234 masks to
        /// 0x1000 (4096) and scales to about 1.
        /// </summary>
        [UseRegister(0xA357, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Developer,
                WriteRestrictionLevel = RestrictionLevel.Developer)]
        [SetProperty("Mask", (ushort)0xF000)]
        [SetProperty("Scale", .0002441406f)]
        public CompressorUShort FaultLimit_GeneratorModeCount { get; set; }

        /// <summary>
        /// 0x9DE1 sets a Technitian read level and no write level. Its neighbour 0x9DE2 requires
        /// Factory level for both reading and writing.
        /// </summary>
        [UseRegister(0x9DE1, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                RegisterType = SpecialRegisterType.Status)]
        public CompressorUShort ResetFaultDemandCount { get; set; }

        [UseRegister(0x9DE2, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Factory,
                WriteRestrictionLevel = RestrictionLevel.Factory,
                RegisterType = SpecialRegisterType.Status)]
        public CompressorUShort ResetFaultDemandSetting { get; set; }

        /// <summary>
        /// Developer-only time value at 0x9DE3, marked as a Status register.
        /// </summary>
        [UseRegister(0x9DE3, Name = "TotalSeconds",
                MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Developer,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                RegisterType = SpecialRegisterType.Status)]
        public CompressorTimeSpan GeneratorModeExitTimer { get; set; }

        /// <summary>
        /// The only Setting-typed register in the 0x9DE1–0x9DE4 run. It holds a CurrentFixed and
        /// sets no scale.
        /// </summary>
        [UseRegister(0x9DE4, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Developer,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                RegisterType = SpecialRegisterType.Setting)]
        public CurrentFixed GeneratorModeExitEarthLeakageCurrentThreshold { get; set; }

        /// <summary>
        /// 0x9DE6, 0x9DE7 and 0x9DE8 cover the startup high suction superheat delay. They are a
        /// Status timer that can be read from Technitian level and has no write level, a
        /// Factory-only Setting, and a bitwise status word.
        /// </summary>
        [UseRegister(0x9DE6, MainRegister = true,
                Name = "TotalSeconds",
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                RegisterType = SpecialRegisterType.Status)]
        public CompressorTimeSpan StartupHighSuctionSuperheatFaultDelayTimer { get; set; }

        /// <summary>
        /// Setting counterpart of the timer above. Reading it requires Factory level, which is
        /// stricter than the Technitian read of the timer.
        /// </summary>
        [UseRegister(0x9DE7, MainRegister = true,
                Name = "TotalSeconds",
                ReadRestrictionLevel = RestrictionLevel.Factory,
                WriteRestrictionLevel = RestrictionLevel.Factory,
                RegisterType = SpecialRegisterType.Setting)]
        public CompressorTimeSpan StartupHighSuctionSuperheatFaultDelayTimerSetting { get; set; }

        /// <summary>
        /// BitwiseMode reads 0x9DE8 as five named flags. The flags are listed in Modes, separated
        /// by |, and each name is wrapped in a backslash and a slash, the same pattern MotorFaults
        /// uses.
        /// </summary>
        [UseRegister(0x9DE8, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                RegisterType = SpecialRegisterType.Status)]
       [SetProperty("Modes", @"\SuctionSuperheatAlarmDelayTimerStatus_TimerRunning/|\SuctionSuperheatAlarmDelayTimerStatus_TimerComplete/|\SuctionSuperheatAlarmDelayTimerStatus_TimerRestart/|\SuctionSuperheatAlarmDelayTimerStatus_AlarmActive/|\SuctionSuperheatAlarmDelayTimerStatus_FaultActive/")]
        public BitwiseMode StartupHighSuctionSuperheatFaultDelayTimerStatus { get; set; }

        /// <summary>
        /// First of two six-register blocks shown from firmware string 4.1.0. Motor cooling cycling
        /// takes 0x9D99–0x9D9E and inverter cooling cycling takes 0x9D9F–0x9DA4. Each block is a
        /// temperature limit followed by a timer, the timer's remaining value, an alarm time limit,
        /// a delay timer and the delay's remaining value.
        /// </summary>
        [UseRegister(0x9D99, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Engineering,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("InputIsAbsolute", false)]
        [SetProperty("InputIsMetric", true)]
        [SetProperty("Scale", 1f)]
        public Temperature FaultLimit_MotorCoolingCycling { get; set; }

        /// <summary>
        /// Every time span in this block can be read from Technitian level. All of them except the
        /// alarm time limit need Developer level to write.
        /// </summary>
        [UseRegister(0x9D9A, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan Timer_MotorCoolingCycling { get; set; }

        /// <summary>
        /// Remaining-time register one address after its timer, with the same restrictions, scale
        /// and firmware gate.
        /// </summary>
        [UseRegister(0x9D9B, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan TimerRemaining_MotorCoolingCycling { get; set; }

        /// <summary>
        /// In each block, the alarm time limit is the only member that can be written at
        /// Engineering level rather than Developer. It can therefore be changed with lower access
        /// than the timers around it.
        /// </summary>
        [UseRegister(0x9D9C, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Engineering,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan AlarmTimeLimit_MotorCoolingCycling { get; set; }

        /// <summary>
        /// The delay timer and its remaining value close the motor block. The inverter block
        /// repeats this pair at 0x9DA3 and 0x9DA4.
        /// </summary>
        [UseRegister(0x9D9D, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan DelayTimer_MotorCoolingCycling { get; set; }

        [UseRegister(0x9D9E, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan DelayTimerRemaining_MotorCoolingCycling { get; set; }

        /// <summary>
        /// The inverter block mirrors the motor block member for member, with identical restriction
        /// levels, scales and firmware gate. Each address is offset by six: 0x9D99 + 6 = 0x9D9F.
        /// </summary>
        [UseRegister(0x9D9F, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Engineering,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("InputIsAbsolute", false)]
        [SetProperty("InputIsMetric", true)]
        [SetProperty("Scale", 1f)]
        public Temperature FaultLimit_InverterCoolingCycling { get; set; }

        [UseRegister(0x9DA0, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan Timer_InverterCoolingCycling { get; set; }

        [UseRegister(0x9DA1, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan TimerRemaining_InverterCoolingCycling { get; set; }

        /// <summary>
        /// Can be written at Engineering level, like AlarmTimeLimit_MotorCoolingCycling.
        /// </summary>
        [UseRegister(0x9DA2, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Engineering,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan AlarmTimeLimit_InverterCoolingCycling { get; set; }

        [UseRegister(0x9DA3, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan DelayTimer_InverterCoolingCycling { get; set; }

        [UseRegister(0x9DA4, MainRegister = true, Name = "TotalSeconds",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.1.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan DelayTimerRemaining_InverterCoolingCycling { get; set; }

        /// <summary>
        /// 0x9DA5–0x9DA7 are shown from firmware string 4.2.0. They extend inverter cooling cycling
        /// with a HighSST limit pair and a power limit, all readable at Engineering level and
        /// writable at Developer level.
        /// </summary>
        [UseRegister(0x9DA5, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Engineering,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.2.0")]
        [SetProperty("InputIsAbsolute", false)]
        [SetProperty("InputIsMetric", true)]
        [SetProperty("Scale", 1f)]
        public Temperature FaultLimit_InverterCoolingCyclingHighSST { get; set; }

        [UseRegister(0x9DA6, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Engineering,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.2.0")]
        [SetProperty("InputIsAbsolute", false)]
        [SetProperty("InputIsMetric", true)]
        [SetProperty("Scale", 1f)]
        public Temperature InverterCoolingCyclingFault_HighSSTLimit { get; set; }

        /// <summary>
        /// Sets no SetProperty lines, so no scale or unit flag is configured for this Power value
        /// here.
        /// </summary>
        [UseRegister(0x9DA7, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Engineering,
            WriteRestrictionLevel = RestrictionLevel.Developer,
            ShowFromFWVersionString = "4.2.0")]
        public Power InverterCoolingCyclingFault_HighPowerLimit { get; set; }

        /// <summary>
        /// Live readings from 0x9CA4 on use RegisterType None, have no firmware gate and, except
        /// ShaftSpeed_Desired, set no write level.
        /// </summary>
        [UseRegister(0x9CA4, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                RegisterType = SpecialRegisterType.None)]
        public SpeedRotational ShaftSpeed_Actual { get; set; }

        /// <summary>
        /// One property backed by three registers. 0x9CA5 is the main value. 0x9C5E is attached
        /// under the name IGVOpening and needs Factory level to write. 0x9DE9 is attached under
        /// AccessLevel, uses the AccessLevel register type and needs Test level to write. Only the
        /// first is flagged MainRegister.
        /// </summary>
        [UseRegister(0x9CA5, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Engineering,
                RegisterType = SpecialRegisterType.None)]
        [UseRegister(0x9C5E, Name = "IGVOpening",
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Factory,
                RegisterType = SpecialRegisterType.None)]
        [UseRegister(0x9DE9, Name = "AccessLevel",
            WriteRestrictionLevel = RestrictionLevel.Test,
            RegisterType = SpecialRegisterType.AccessLevel)]
        public DesiredSpeedRotational ShaftSpeed_Desired { get; set; }

        /// <summary>
        /// Combines the fixed Scale 303 with a second register, 0xA3AB, named VariableScale.
        /// UnfilteredEarthCurrent declares the same pair, so both properties depend on one shared
        /// register that can be written at Developer level.
        /// </summary>
        [UseRegister(0x9CA6, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                RegisterType = SpecialRegisterType.None)]
        [SetProperty("Scale", 303f)]
        [UseRegister(0xA3AB, Name = "VariableScale",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer)]
        public CurrentFixedRMS MotorCurrent_Id { get; set; }

        /// <summary>
        /// Lists its attributes in a different order from MotorCurrent_Id, with the main register
        /// 0x9D64 last. MainRegister = true, not position, marks the primary register. Reading it
        /// requires Engineering level, and it is shown from firmware string 4.0.0.
        /// </summary>
        [SetProperty("Scale", 303f)]
        [UseRegister(0xA3AB, Name = "VariableScale",
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            WriteRestrictionLevel = RestrictionLevel.Developer)]
        [UseRegister(0x9D64, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Engineering,
                RegisterType = SpecialRegisterType.None,
                ShowFromFWVersionString = "4.0.0")]
        public CurrentFixedRMS UnfilteredEarthCurrent { get; set; }

        [UseRegister(0x9CA8, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                RegisterType = SpecialRegisterType.None)]
        public Power MotorPower { get; set; }

        /// <summary>
        /// Read-only temperature that sets no metric or absolute flags, unlike the configurable
        /// limits above, which set them explicitly.
        /// </summary>
        [UseRegister(0x9CA9, MainRegister = true,
              ReadRestrictionLevel = RestrictionLevel.Technitian,
              RegisterType = SpecialRegisterType.None)]
        public Temperature InverterTemperature { get; set; }

        /// <summary>
        /// Soft-start temperature overload group at 0x9DA8–0x9DAE, shown from firmware string
        /// 4.4.0. It holds a limit, four time settings, a remaining time and an enable flag. This
        /// limit can be read from Technitian level, a lower requirement than the Engineering read
        /// of the other configurable temperature limits.
        /// </summary>
        [UseRegister(0x9DA8, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                ShowFromFWVersionString = "4.4.0")]
        [SetProperty("InputIsAbsolute", false)]
        [SetProperty("InputIsMetric", true)]
        [SetProperty("Scale", 1f)]
        public Temperature SoftstartTempOloadFaultLimit { get; set; }

        /// <summary>
        /// The time limit, window, minimum and alarm thresholds at 0x9DA9–0x9DAC share identical
        /// restrictions and unit scale.
        /// </summary>
        [UseRegister(0x9DA9, MainRegister = true, Name = "TotalSeconds",
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                ShowFromFWVersionString = "4.4.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan SoftstartTempOloadTimeLimit { get; set; }

        [UseRegister(0x9DAA, MainRegister = true, Name = "TotalSeconds",
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                ShowFromFWVersionString = "4.4.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan SoftstartTempOloadTimeWindow { get; set; }

        [UseRegister(0x9DAB, MainRegister = true, Name = "TotalSeconds",
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                ShowFromFWVersionString = "4.4.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan SoftstartTempOloadMinTimeThresh { get; set; }

        [UseRegister(0x9DAC, MainRegister = true, Name = "TotalSeconds",
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.Developer,
                ShowFromFWVersionString = "4.4.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan SoftstartTempOloadAlarmTimeThresh { get; set; }

        /// <summary>
        /// This remaining time and the enable flag below set WriteRestrictionLevel to None
        /// explicitly. The read-only live readings instead leave it out.
        /// </summary>
        [UseRegister(0x9DAD, MainRegister = true, Name = "TotalSeconds",
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.None,
                RegisterType = SpecialRegisterType.None,
                ShowFromFWVersionString = "4.4.0")]
        [SetProperty("Scale", 1f)]
        public CompressorTimeSpan SoftstartTempOloadAlarmTimeRem { get; set; }

        [UseRegister(0x9DAE, MainRegister = true,
                ReadRestrictionLevel = RestrictionLevel.Technitian,
                WriteRestrictionLevel = RestrictionLevel.None,
                ShowFromFWVersionString = "4.4.0")]
        public CompressorBool SoftstartTempOLoadEnabled { get; set; }

        /// <summary>
        /// MotorFaults and the sixteen CompressorBool properties below all read 0x9CAA: one reads
        /// the whole word, the rest read single flags. After Fault_None, the sixteen names in Modes
        /// follow the same order as the properties, whose masks double from 0x0002 up to 0x8000.
        /// </summary>
        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.None)]
        [SetProperty("Modes", @"\Fault_None/|\MotorFault_SinglePhaseOverCurrent/|\MotorFault_DCBusOvervoltage/|\MotorFault_HighCurrentWarning/|\MotorFault_HighCurrentFault/|\MotorFault_InverterError/|\MotorFault_RotorMayBeLocked/|\MotorFault_BearingError/|\MotorFault_BearingWarning/|\MotorFault_NoCurrent/|\MotorFault_DCBusUnderOverVoltageFault/|\MotorFault_24VDC/|\MotorFault_LowBackEMF/|\MotorFault_EEPROMChecksumError/|\MotorFault_GeneratorMode/|\MotorFault_SCRPhaseLoss/|\MotorFault_StartupMode/")]
        public StatusReadout MotorFaults { get; set; }

        /// <summary>
        /// First of the sixteen flag views of 0x9CAA. Each view can be read from Technitian level
        /// and is typed Status.
        /// </summary>
        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        public CompressorBool MotorFault_SinglePhaseOverCurrent { get; set; }

        /// <summary>
        /// Each flag from here on selects one bit. 0x0002 is bit 1, so a raw word of 0x0006 sets
        /// this flag and HighCurrentWarning (0x0004), but not HighCurrentFault (0x0008).
        /// </summary>
        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0002)]
        public CompressorBool MotorFault_DCBusOvervoltage { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0004)]
        public CompressorBool MotorFault_HighCurrentWarning { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0008)]
        public CompressorBool MotorFault_HighCurrentFault { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0010)]
        public CompressorBool MotorFault_InverterError { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0020)]
        public CompressorBool MotorFault_RotorMayBeLocked { get; set; }

        /// <summary>
        /// BearingError and BearingWarning sit on adjacent bits 6 and 7 (0x0040 and 0x0080), so
        /// both can be set at once, as in a raw 0x00C0.
        /// </summary>
        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0040)]
        public CompressorBool MotorFault_BearingError { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0080)]
        public CompressorBool MotorFault_BearingWarning { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0100)]
        public CompressorBool MotorFault_NoCurrent { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0200)]
        public CompressorBool MotorFault_DCBusUnderOverVoltageFault { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0400)]
        public CompressorBool MotorFault_24VDC { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x0800)]
        public CompressorBool MotorFault_LowBackEMF { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x1000)]
        public CompressorBool MotorFault_EEPROMChecksumError { get; set; }

        /// <summary>
        /// Bit 13 (0x2000). The name matches FaultLimit_GeneratorModeCount, which sits in bits
        /// 12–15 of 0xA357.
        /// </summary>
        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x2000)]
        public CompressorBool MotorFault_GeneratorMode { get; set; }

        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x4000)]
        public CompressorBool MotorFault_SCRPhaseLoss { get; set; }

        /// <summary>
        /// The top bit, 0x8000, completes the word. A raw 0xFFFF sets every masked flag from 0x0002
        /// upward.
        /// </summary>
        [UseRegister(0x9CAA, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.Technitian,
            RegisterType = SpecialRegisterType.Status)]
        [SetProperty("Mask", (ushort)0x8000)]
        public CompressorBool MotorFault_StartupMode { get; set; }
    }
}
