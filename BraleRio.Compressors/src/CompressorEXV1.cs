using System.Collections.Generic;
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;

namespace BraleRio.Compressors
{
    /// <summary>
    /// Class to represent expansion valve #1
    /// </summary>
    public class CompressorEXV1 : CompressorEXV
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressorEXV1"/> class.
        /// </summary>
        /// <param name="registers">The registers.</param>
        public CompressorEXV1(List<Register> registers) : base(registers) { }

        /// <summary>
        /// Gets or sets the process variable.
        /// </summary>
        /// <value>The process variable.</value>
        public override EXVProcessVariable ProcessVariable { get => EXV1ProcessVariable; set => EXV1ProcessVariable = value; }

        /// <summary>
        /// Gets or sets the set point.
        /// </summary>
        /// <value>The set point.</value>
        public override EXVProcessVariableSetpoint SetPoint { get => EXV1SetPoint; set => EXV1SetPoint = value; }

        /// <summary>
        /// Gets or sets the control mode.
        /// </summary>
        /// <value>The control mode.</value>
        public override IndexedMode ControlMode { get => EXV1ControlMode; set => EXV1ControlMode = value; }

        /// <summary>
        /// Gets or sets the current position.
        /// </summary>
        /// <value>The current position.</value>
        public override Percentage CurrentPosition { get => EXV1CurrentPosition; set => EXV1CurrentPosition = value; }

        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        /// <value>The start position.</value>
        public override Percentage StartPosition { get => EXV1StartPosition; set => EXV1StartPosition = value; }

        /// <summary>
        /// Gets or sets the delay.
        /// </summary>
        /// <value>The delay.</value>
        public override CompressorTimeSpan Delay { get => EXV1Delay; set => EXV1Delay = value; }

        /// <summary>
        /// Gets or sets the loop rate.
        /// </summary>
        /// <value>The loop rate.</value>
        public override Percentage LoopRate { get => EXV1LoopRate; set => EXV1LoopRate = value; }

        /// <summary>
        /// Gets or sets the control action.
        /// </summary>
        /// <value>The control action.</value>
        public override IndexedMode ControlAction { get => EXV1ControlAction; set => EXV1ControlAction = value; }

        /// <summary>
        /// Gets or sets the GainD.
        /// </summary>
        /// <value>The gain D.</value>
        public override CompressorFixed GainD { get => EXV1GainD; set => EXV1GainD = value; }

        /// <summary>
        /// Gets or sets the steps max.
        /// </summary>
        /// <value>The steps max.</value>
        public override StepCount Steps_Max { get => EXV1_Steps_Max; set => EXV1_Steps_Max = value; }

        /// <summary>
        /// Gets or sets the steps init.
        /// </summary>
        /// <value>The steps init.</value>
        public override StepCount Steps_Init { get => EXV1_Steps_Init; set => EXV1_Steps_Init = value; }

        /// <summary>
        /// Gets or sets the steps min.
        /// </summary>
        /// <value>The steps min.</value>
        public override StepCount Steps_Min { get => EXV1_Steps_Min; set => EXV1_Steps_Min = value; }

        /// <summary>
        /// Gets or sets the exv1 process variable.
        /// </summary>
        /// <value>The exv1 process variable.</value>
        [UseRegister(40061, Name = "Variable", MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, RegisterType = SpecialRegisterType.EXVProcessVariable)]
        [SetProperty("Scale", 1.0f)]
        [UseRegister(40057, Name = "Units", WriteRestrictionLevel = RestrictionLevel.CustomerWrite, RegisterType = SpecialRegisterType.Units)]
        [UseRegister(40062, Name = "Mode", ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite, RegisterType = SpecialRegisterType.Mode)]
        public EXVProcessVariable EXV1ProcessVariable { get => exv1ProcessVariable; set => exv1ProcessVariable = value; }

        /// <summary>
        /// The value is read from 40061, the main register. Its units come from 40057 and its
        /// meaning from the mode in 40062. Scale is fixed at 1.0 here, unlike the 2.0 used for the
        /// loop rate. The main register has no write level, while units and mode have one.
        /// </summary>
        private EXVProcessVariable exv1ProcessVariable;

        /// <summary>
        /// Gets or sets the exv1 process variable set point.
        /// </summary>
        /// <value>The exv1 process variable set point.</value>
        [UseRegister(40066, Name = "Variable", MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite, RegisterType = SpecialRegisterType.EXVProcessVariable)]
        [UseRegister(40057, Name = "Units", WriteRestrictionLevel = RestrictionLevel.CustomerWrite, RegisterType = SpecialRegisterType.Units)]
        [UseRegister(40062, Name = "Mode", ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite, RegisterType = SpecialRegisterType.Mode)]
        public EXVProcessVariableSetpoint EXV1SetPoint { get => exv1SetPoint; set => exv1SetPoint = value; }

        /// <summary>
        /// The set point shares the Units register 40057 and the Mode register 40062 with the
        /// process variable. A unit or mode written through either property therefore applies to
        /// both, and both must keep the same register numbers. Only the main register 40066 differs
        /// from the process variable, and unlike that one it carries a customer write level.
        /// </summary>
        private EXVProcessVariableSetpoint exv1SetPoint;
        /// <summary>
        /// Gets or sets the exv1 control mode.
        /// </summary>
        /// <value>The exv1 control mode.</value>
        [UseRegister(40062, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite, RegisterType = SpecialRegisterType.Mode, HideFromFWVersionString = "4.0.0")]
        [SetProperty("Modes", "\\EXVCtrlMode_Unknown/|\\EXVCtrlMode_Superheat_Flange/|\\EXVCtrlMode_Superheat_Flange_EWT/|\\EXVCtrlMode_Superheat_Flange_LIQT/|\\EXVCtrlMode_Superheat_Spare/|\\EXVCtrlMode_LiquidLevel_1/|\\EXVCtrlMode_LiquidLevel_2/|\\EXVCtrlMode_LoadBalance/")]
        public IndexedMode EXV1ControlMode { get => exv1ControlMode; set => exv1ControlMode = value; }

        /// <summary>
        /// The position of each entry in the Modes list is its index, so Unknown is 0 and
        /// LoadBalance is 7. Reordering, inserting or removing an entry changes which register
        /// value each name maps to. Register 40062 is also bound, as the Mode register, to the
        /// process variable and the set point, so a mode written here changes how those two read.
        /// HideFromFWVersionString ties this setting's visibility to firmware "4.0.0".
        /// </summary>
        private IndexedMode exv1ControlMode;
        /// <summary>
        /// Gets or sets the exv1 current position.
        /// </summary>
        /// <value>The exv1 current position.</value>
        [UseRegister(40063, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerRead, RegisterType = SpecialRegisterType.EXVProcessVariable)]
        public Percentage EXV1CurrentPosition { get => exv1CurrentPosition; set => exv1CurrentPosition = value; }

        /// <summary>
        /// The position comes from 40063 and is tagged as a process variable register type,
        /// although it is exposed as a percentage.
        /// </summary>
        private Percentage exv1CurrentPosition;
        /// <summary>
        /// Gets or sets the exv1 start position.
        /// </summary>
        /// <value>The exv1 start position.</value>
        [UseRegister(40064, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite)]
        public Percentage EXV1StartPosition { get => exv1StartPosition; set => exv1StartPosition = value; }

        private Percentage exv1StartPosition;
        /// <summary>
        /// Gets or sets the delay.
        /// </summary>
        /// <value>The delay.</value>
        [UseRegister(40065, Name = "TotalSeconds", MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite)]
        public CompressorTimeSpan EXV1Delay { get => exv1Delay; set => exv1Delay = value; }

        /// <summary>
        /// The register carries the delay as a number of seconds, bound by the name TotalSeconds,
        /// so the time span is built from and written back as whole seconds.
        /// </summary>
        private CompressorTimeSpan exv1Delay;
        /// <summary>
        /// Gets or sets the loop rate.
        /// </summary>
        /// <value>The loop rate.</value>
        [UseRegister(40067, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite, HideFromFWVersionString = "4.0.0")]
        [SetProperty("Scale", 2.0f)]
        public Percentage EXV1LoopRate { get => exv1LoopRate; set => exv1LoopRate = value; }

        /// <summary>
        /// Scale 2.0 applies between the register value and the percentage, so the same raw value
        /// reads differently from a Scale 1.0 register. Changing it rescales every value shown and
        /// written. The setting is tied to firmware "4.0.0".
        /// </summary>
        private Percentage exv1LoopRate;
        /// <summary>
        /// Gets or sets the control action.
        /// </summary>
        /// <value>The control action.</value>
        [UseRegister(40068, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite, HideFromFWVersionString = "4.0.0")]
        [SetProperty("Modes", "\\EXVCtrlAction_Manual/|\\EXVCtrlAction_Auto/")]
        public IndexedMode EXV1ControlAction { get => exv1ControlAction; set => exv1ControlAction = value; }

        /// <summary>
        /// Manual is index 0 and Auto is index 1, following their order in the Modes list. The
        /// order must match the controller's encoding. The setting is tied to firmware "4.0.0".
        /// </summary>
        private IndexedMode exv1ControlAction;
        /// <summary>
        /// Gets or sets the GainD.
        /// </summary>
        /// <value>The gain D.</value>
        [UseRegister(40069, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, HideFromFWVersionString = "4.0.0")]
        public CompressorFixed EXV1GainD { get => exv1GainD; set => exv1GainD = value; }

        /// <summary>
        /// GainD is read from 40069 at customer read level, with no write level set, and is tied to
        /// firmware "4.0.0".
        /// </summary>
        private CompressorFixed exv1GainD;
        /// <summary>
        /// Gets or sets the exv1 steps max.
        /// </summary>
        /// <value>The exv1 steps max.</value>
        [UseRegister(40235, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite)]
        public StepCount EXV1_Steps_Max { get => exv1StepsMax; set => exv1StepsMax = value; }

        /// <summary>
        /// The step count registers 40235 and 40236 sit outside the 40061 to 40069 block used by
        /// the other settings of this valve.
        /// </summary>
        private StepCount exv1StepsMax;
        /// <summary>
        /// Gets or sets the exv1 steps init.
        /// </summary>
        /// <value>The exv1 steps init.</value>
        [UseRegister(40236, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.CustomerRead, WriteRestrictionLevel = RestrictionLevel.CustomerWrite)]
        public StepCount EXV1_Steps_Init { get => exv1StepsInit; set => exv1StepsInit = value; }

        private StepCount exv1StepsInit;
        /// <summary>
        /// Gets or sets the exv1 steps min.
        /// </summary>
        /// <value>The exv1 steps min.</value>
        [UseRegister(42047, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.MaintenanceRead, WriteRestrictionLevel = RestrictionLevel.SeniorMaintenanceWrite, HideFromFWVersionString = "4.0.0")]
        public StepCount EXV1_Steps_Min { get => exv1StepsMin; set => exv1StepsMin = value; }

        /// <summary>
        /// Unlike the other step counts, this register needs maintenance level to read and senior
        /// maintenance level to write. It lies in the 42000 range rather than beside 40235 and
        /// 40236, and it is tied to firmware "4.0.0".
        /// </summary>
        private StepCount exv1StepsMin;
    }
}
