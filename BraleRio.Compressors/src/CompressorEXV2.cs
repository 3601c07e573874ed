/*
 * Holds the settings and readings of a second electronic expansion valve as one set of properties,
 * each bound through UseRegister attributes to register addresses and read or write restriction
 * levels. Each property is a plain pass-through to a private field. The base-class overrides
 * forward to the EXV2-prefixed properties, so code written against CompressorEXV reads and writes
 * this valve's values. The register list goes straight to the base constructor, and this class
 * adds no logic of its own.
 */
using System.Collections.Generic;
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;

namespace BraleRio.Compressors
{
    public class CompressorEXV2 : CompressorEXV
    {
        /// <summary>
        /// Backing fields for the EXV2 properties below. No accessor checks values, so a null or
        /// out-of-range value is stored as given.
        /// </summary>
        private EXVProcessVariable exv2ProcessVariable;
        private IndexedMode exv2ControlMode;
        private Percentage exv2CurrentPosition;
        private Percentage exv2StartPosition;
        private CompressorTimeSpan exv2Delay;
        private EXVProcessVariableSetpoint exv2SetPoint;
        private Percentage exv2LoopRate;
        private IndexedMode exv2ControlAction;
        private CompressorFixed exv2GainD;
        private StepCount exv2StepsMax;
        private StepCount exv2StepsInit;
        private StepCount exv2StepsMin;

        /// <summary>
        /// Three registers feed this one value: 0x9C86 is the main register, and 0x9C87 and 0x9C79
        /// add the mode and units. 0x9C87 is also the main register of EXV2ControlMode, and 0x9C79
        /// also feeds EXV2SetPoint, so these properties share those registers.
        /// </summary>
        [UseRegister(0x9C86, MainRegister = true, Name = "Variable", ReadRestrictionLevel = RestrictionLevel.Administrator, RegisterType = SpecialRegisterType.Null)]
        [UseRegister(0x9C87, Name = "Mode", ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser, RegisterType = SpecialRegisterType.EXVModeChars)]
        [UseRegister(0x9C79, Name = "Units", WriteRestrictionLevel = RestrictionLevel.Superuser, RegisterType = SpecialRegisterType.EXVUnitsChars)]
        [SetProperty("Scale", 1f)]
        public EXVProcessVariable EXV2ProcessVariable
        {
            get { return this.exv2ProcessVariable; }
            set { this.exv2ProcessVariable = value; }
        }

        /// <summary>
        /// The Modes string lists the mode names separated by '|', and IndexedMode presumably
        /// selects among them by the register value. The order of names must therefore match the
        /// order the register uses.
        /// </summary>
        [SetProperty("Modes", @"\EXVCtrlMode_Unknown/|\EXVCtrlMode_Superheat_Flange/|\EXVCtrlMode_Superheat_Flange_EWT/|\EXVCtrlMode_Superheat_Flange_LIQT/|\EXVCtrlMode_Superheat_Spare/|\EXVCtrlMode_LiquidLevel_1/|\EXVCtrlMode_LiquidLevel_2/|\EXVCtrlMode_LoadBalance/")]
        [UseRegister(0x9C87, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser, RegisterType = SpecialRegisterType.EXVModeChars, HideFromFWVersionString = "4.0.0")]
        public IndexedMode EXV2ControlMode
        {
            get { return this.exv2ControlMode; }
            set { this.exv2ControlMode = value; }
        }

        /// <summary>
        /// This is the only position property whose write restriction is Administrator rather than
        /// Superuser.
        /// </summary>
        [UseRegister(0x9C88, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Administrator, RegisterType = SpecialRegisterType.Null)]
        public Percentage EXV2CurrentPosition
        {
            get { return this.exv2CurrentPosition; }
            set { this.exv2CurrentPosition = value; }
        }

        [UseRegister(0x9C89, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser)]
        public Percentage EXV2StartPosition
        {
            get { return this.exv2StartPosition; }
            set { this.exv2StartPosition = value; }
        }

        /// <summary>
        /// The Name "TotalSeconds" ties this register to that member of CompressorTimeSpan.
        /// </summary>
        [UseRegister(0x9C8A, MainRegister = true, Name = "TotalSeconds", ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser)]
        public CompressorTimeSpan EXV2Delay
        {
            get { return this.exv2Delay; }
            set { this.exv2Delay = value; }
        }

        /// <summary>
        /// The attributes list the same three kinds of register as EXV2ProcessVariable but with
        /// 0x9C8B as the main register. Changing the mode or units registers therefore affects both
        /// properties.
        /// </summary>
        [UseRegister(0x9C79, Name = "Units", WriteRestrictionLevel = RestrictionLevel.Superuser, RegisterType = SpecialRegisterType.EXVUnitsChars)]
        [UseRegister(0x9C8B, MainRegister = true, Name = "Variable", ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser, RegisterType = SpecialRegisterType.Null)]
        [UseRegister(0x9C87, Name = "Mode", ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser, RegisterType = SpecialRegisterType.EXVModeChars)]
        public EXVProcessVariableSetpoint EXV2SetPoint
        {
            get { return this.exv2SetPoint; }
            set { this.exv2SetPoint = value; }
        }

        /// <summary>
        /// Scale is 2 here but 1 on EXV2ProcessVariable, so the two properties are set up
        /// differently through SetProperty.
        /// </summary>
        [UseRegister(0x9C8C, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser, HideFromFWVersionString = "4.0.0")]
        [SetProperty("Scale", 2f)]
        public Percentage EXV2LoopRate
        {
            get { return this.exv2LoopRate; }
            set { this.exv2LoopRate = value; }
        }

        /// <summary>
        /// Two action names are listed, and their order must match the index the register holds.
        /// </summary>
        [SetProperty("Modes", @"\EXVCtrlAction_Manual/|\EXVCtrlAction_Auto/")]
        [UseRegister(0x9C8D, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser, HideFromFWVersionString = "4.0.0")]
        public IndexedMode EXV2ControlAction
        {
            get { return this.exv2ControlAction; }
            set { this.exv2ControlAction = value; }
        }

        /// <summary>
        /// No WriteRestrictionLevel is given here, unlike most registers in this class.
        /// </summary>
        [UseRegister(0x9C8E, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, HideFromFWVersionString = "4.0.0")]
        public CompressorFixed EXV2GainD
        {
            get { return this.exv2GainD; }
            set { this.exv2GainD = value; }
        }

        /// <summary>
        /// The three step-count registers are not contiguous: 0x9D2D and 0x9D2E sit next to each
        /// other, while Steps_Min is at 0xA440.
        /// </summary>
        [UseRegister(0x9D2D, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser)]
        public StepCount EXV2_Steps_Max
        {
            get { return this.exv2StepsMax; }
            set { this.exv2StepsMax = value; }
        }

        [UseRegister(0x9D2E, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Administrator, WriteRestrictionLevel = RestrictionLevel.Superuser)]
        public StepCount EXV2_Steps_Init
        {
            get { return this.exv2StepsInit; }
            set { this.exv2StepsInit = value; }
        }

        /// <summary>
        /// This is the only register in the class read at Superuser and written at Service level.
        /// </summary>
        [UseRegister(0xA440, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Superuser, WriteRestrictionLevel = RestrictionLevel.Service, HideFromFWVersionString = "4.0.0")]
        public StepCount EXV2_Steps_Min
        {
            get { return this.exv2StepsMin; }
            set { this.exv2StepsMin = value; }
        }

        /// <summary>
        /// Each override below delegates to the matching EXV2 property, not to its field. Any
        /// attribute-bound behaviour therefore stays on the EXV2 property, and both names always
        /// share one stored value.
        /// </summary>
        public override IndexedMode ControlAction
        {
            get { return this.EXV2ControlAction; }
            set { this.EXV2ControlAction = value; }
        }

        public override IndexedMode ControlMode
        {
            get { return this.EXV2ControlMode; }
            set { this.EXV2ControlMode = value; }
        }

        public override Percentage CurrentPosition
        {
            get { return this.EXV2CurrentPosition; }
            set { this.EXV2CurrentPosition = value; }
        }

        public override CompressorTimeSpan Delay
        {
            get { return this.EXV2Delay; }
            set { this.EXV2Delay = value; }
        }

        public override CompressorFixed GainD
        {
            get { return this.EXV2GainD; }
            set { this.EXV2GainD = value; }
        }

        public override Percentage LoopRate
        {
            get { return this.EXV2LoopRate; }
            set { this.EXV2LoopRate = value; }
        }

        /// <summary>
        /// Setting ProcessVariable through the base type replaces the object that
        /// EXV2ProcessVariable returns, because both use exv2ProcessVariable.
        /// </summary>
        public override EXVProcessVariable ProcessVariable
        {
            get { return this.EXV2ProcessVariable; }
            set { this.EXV2ProcessVariable = value; }
        }

        public override EXVProcessVariableSetpoint SetPoint
        {
            get { return this.EXV2SetPoint; }
            set { this.EXV2SetPoint = value; }
        }

        public override Percentage StartPosition
        {
            get { return this.EXV2StartPosition; }
            set { this.EXV2StartPosition = value; }
        }

        public override StepCount Steps_Init
        {
            get { return this.EXV2_Steps_Init; }
            set { this.EXV2_Steps_Init = value; }
        }

        public override StepCount Steps_Max
        {
            get { return this.EXV2_Steps_Max; }
            set { this.EXV2_Steps_Max = value; }
        }

        /// <summary>
        /// Steps_Min maps to EXV2_Steps_Min, whose register carries the tightest restriction levels
        /// here.
        /// </summary>
        public override StepCount Steps_Min
        {
            get { return this.EXV2_Steps_Min; }
            set { this.EXV2_Steps_Min = value; }
        }

        /// <summary>
        /// All the fields start out unset, as the constructor assigns none of them. Anything that
        /// fills them from the register list must run in the base class or elsewhere.
        /// </summary>
        public CompressorEXV2(List<Register> registers)
            : base(registers)
        {
        }
    }
}
