/*
 * Declares the state held by CompressorControl, a partial class deriving from
 * BraleRio.Model.CompressorModelBase, as 401 private fields with no methods. Every field is typed
 * by a wrapper from BraleRio.Model.UnitConversion.Types, reached through the UnitConversion alias,
 * rather than by a bare number or bool. No field has an initializer, so each starts at the default
 * value of its type until something assigns it. The names group the fields by prefix, such as
 * Input, Install_Settings, Install_GeneralSettings, Status, Control_State, UltraStop, Lockout,
 * Fault_Threshold, Load, Speed, Setpoints and Timer. Several StatusReadout fields are followed by
 * runs of CompressorBool fields that share their prefix.
 */
namespace BraleRio.Compressors {
    using BraleRio.Model;
    using UnitConversion = BraleRio.Model.UnitConversion;

    using System.Timers;

    public partial class CompressorControl : BraleRio.Model.CompressorModelBase {
        // Inputs
        private UnitConversion.Types.Power _Input_Power_Actual;
        /// <summary>
        /// Typed VoltageAC, while _Input_CommonDC_Actual, _Install_Battery_Installed and
        /// _Install_Settings_BatteryVoltage use VoltageDC, so AC and DC voltages are held as
        /// different types.
        /// </summary>
        private UnitConversion.Types.VoltageAC _Input_Voltage_Actual;
        private UnitConversion.Types.Current _Input_Current_Actual;
        private UnitConversion.Types.VoltageDC _Input_CommonDC_Actual;
        /// <summary>
        /// Despite Speed in its name, this holds a VoltageDCFixed, the type shared with
        /// _Current_IGV_Actual, _Current_U, _Current_V, _Current_W and _Current_Phase_Differential.
        /// _Speed_Actual is the field typed SpeedRotational.
        /// </summary>
        private UnitConversion.Types.VoltageDCFixed _Input_Speed_Actual;
        /// <summary>
        /// This field is separate from _Status_Input_IGVFully_Closed and
        /// _Fault_Status_VersionSpecific_ExternalIGVClosed, which are also CompressorBool, so
        /// assigning one leaves the other two as they were.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Input_IGV_Closed;
        /// <summary>
        /// Held as a CompressorUShort, while the IGV percentage setpoint
        /// _Setpoints_IGV_SetpointPercent is a Percentage and
        /// _Install_Settings_IGV_Auto_Close_Position is an IGVOpeningPercent.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Input_Setting_IGV;
        /// <summary>
        /// IndexedMode is also the type of _Mode_SpeedSetpointSource and
        /// _Setpoints_DischargePressure_SetpointSource, so all three mode selections share one
        /// wrapper type.
        /// </summary>
        private UnitConversion.Types.IndexedMode _Input_Setting_SpeedMode;
        /// <summary>
        /// Typed VoltageDC, the same type as _Install_Settings_BatteryVoltage. The two are separate
        /// fields, and nothing in these declarations links their values.
        /// </summary>
        private UnitConversion.Types.VoltageDC _Install_Battery_Installed;
        /// <summary>
        /// Despite Ratio in its name, this is a Current, the same type as _Input_Current_Actual and
        /// the current alarm settings, not a plain number.
        /// </summary>
        private UnitConversion.Types.Current _Install_CT_Ratio;
        /// <summary>
        /// Shares the Frequency type with _Load_Primary_OutputVoltageFrequency, but not with
        /// _Load_SecondaryFrequency, which is a SpeedStepFrequency.
        /// </summary>
        private UnitConversion.Types.Frequency _Install_Frequency;
        private UnitConversion.Types.VoltageDCFixed _Current_IGV_Actual;
        private UnitConversion.Types.VoltageDCFixed _Current_Phase_Differential;
        private UnitConversion.Types.VoltageDCFixed _Current_U;
        /// <summary>
        /// Held as a Percentage, while the related alarm setting
        /// _Install_GeneralSettings__CurrentUnbalanceAlarm is a Current, so the two values have
        /// different types.
        /// </summary>
        private UnitConversion.Types.Percentage _Current_Unbalance;
        private UnitConversion.Types.VoltageDCFixed _Current_V;
        private UnitConversion.Types.VoltageDCFixed _Current_W;
        /// <summary>
        /// The reading uses BackEMF. The alarm setting _Install_GeneralSettings__BackEMFHighAlarm
        /// uses BackEMFLimit, and _Install_Settings_BackEMF_HighLimit is an IndexedMode, so these
        /// three back EMF values share no single type.
        /// </summary>
        private UnitConversion.Types.BackEMF _BackEMF_Actual;
        private UnitConversion.Types.IndexedMode _Setting_IsolationValve;
        /// <summary>
        /// A StatusReadout. The _Status_Input and _Status_Inputs CompressorBool fields after it are
        /// declared on their own, and nothing here ties them to this readout's value.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Status;
        /// <summary>
        /// Spelled _Status_Inputs_, while most neighbours use _Status_Input_. C# names are case-
        /// and letter-exact, so each reference must match the spelling used here.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Status_Inputs_CommissionEnable;
        private UnitConversion.Types.CompressorBool _Status_Input_ControlMode;
        private UnitConversion.Types.CompressorBool _Status_Input_CriticalFlameOff;
        private UnitConversion.Types.CompressorBool _Status_Input_CriticalGasPressure;
        private UnitConversion.Types.CompressorBool _Status_Input_CriticalLubeOil;
        private UnitConversion.Types.CompressorBool _Status_Input_DischargeValve;
        private UnitConversion.Types.CompressorBool _Status_Input_Emergency;
        private UnitConversion.Types.CompressorBool _Status_Input_EstopIndirectInput;
        private UnitConversion.Types.CompressorBool _Status_Input_IsolationValveClosed;
        private UnitConversion.Types.CompressorBool _Status_Input_IsolationValveOpen;
        private UnitConversion.Types.CompressorBool _Status_Input_MechTrip;
        private UnitConversion.Types.CompressorBool _Status_Input_MotorLeadConnected;
        private UnitConversion.Types.CompressorBool _Status_Input_Pause;
        private UnitConversion.Types.CompressorBool _Status_Input_Purge;
        private UnitConversion.Types.CompressorBool _Status_Input_RestartCommand;
        private UnitConversion.Types.CompressorBool _Status_Input_VoltageDipRideThrough;
        /// <summary>
        /// This StatusReadout is followed by the eleven CompressorBool fields with the
        /// _Control_State_ prefix, from Gas_Venting to ReconditionState3.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Control_State;
        private UnitConversion.Types.CompressorBool _Control_State_Gas_Venting;
        private UnitConversion.Types.CompressorBool _Control_State_GasPurge;
        private UnitConversion.Types.CompressorBool _Control_State_Loaded;
        private UnitConversion.Types.CompressorBool _Control_State_Shutdown;
        private UnitConversion.Types.CompressorBool _Control_State_StabilityCheck;
        private UnitConversion.Types.CompressorBool _Control_State_Stopped;
        private UnitConversion.Types.CompressorBool _Control_State_UltraStopped;
        private UnitConversion.Types.CompressorBool _Control_State_Vent_Completed;
        /// <summary>
        /// These are three numbered recondition flags, ReconditionState1 to ReconditionState3, each
        /// declared as its own CompressorBool field.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Control_State_ReconditionState1;
        private UnitConversion.Types.CompressorBool _Control_State_ReconditionState2;
        private UnitConversion.Types.CompressorBool _Control_State_ReconditionState3;
        /// <summary>
        /// This StatusReadout is followed by eleven CompressorBool fields with the UltraStop
        /// prefix, covering the isolation valve, the MBV1 and MBV2 flanges and failures, and two
        /// recondition failures.
        /// </summary>
        private UnitConversion.Types.StatusReadout _UltraStop_Indicator;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_IsolationValveOpen;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_MBV1DischargeFlange;
        /// <summary>
        /// Spelled _Ultrastop_ with a lowercase s, unlike its UltraStop neighbours. References must
        /// use this exact casing.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Ultrastop_Indicator_MBV1Failure;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_MBV1IsolationFlange;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_MBV1SuctionFlange;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_MBV2DischargeFlange;
        /// <summary>
        /// This field also uses the lowercase _Ultrastop_ spelling, like its MBV1 counterpart.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Ultrastop_Indicator_MBV2Failure;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_MBV2IsolationFlange;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_MBV2SuctionFlange;
        private UnitConversion.Types.CompressorBool _UltraStop_Indicator_Recond1Failure;
        /// <summary>
        /// Written with a lowercase i in indicator, unlike _UltraStop_Indicator_Recond1Failure.
        /// Code that refers to both must spell each one exactly.
        /// </summary>
        private UnitConversion.Types.CompressorBool _UltraStop_indicator_Recond2Failure;
        /// <summary>
        /// These lockout flags are declared ahead of the _Lockout_Indicator readout. No field has
        /// an initializer, so declaration order does not change any starting value.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_AnalogInputFailure;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_BearingTemp;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_BuildingPressure;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_CriticalFlameOff;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_CriticalGasPressure;
        /// <summary>
        /// This is one of three StatusReadout fields with this prefix, together with
        /// _Lockout_Indicator_2 and _Lockout_Indicator_3. They are interleaved with the
        /// CompressorBool lockout flags, not placed before them.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Lockout_Indicator;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_CriticalLubeOil;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_CriticalVibration;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_DischargePressure;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_DischargeTemp;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_Escape;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_FlameProve;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_GasLeak;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_HighCoolingWater;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_IGV;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_IsolationValveFailure;
        /// <summary>
        /// This is the second numbered lockout readout. It is a field of its own, and its value is
        /// not derived from _Lockout_Indicator in these declarations.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Lockout_Indicator_2;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_LowCoolingWater;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_MotTemp;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_OverSpeed;
        /// <summary>
        /// This is the third lockout readout. The flags from PressureSensor to ZeroSpeed follow it.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Lockout_Indicator_3;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_PressureSensor;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_StabilityFailure;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_SuctionPressure;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_TroubleshootingMode;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_WireBreak;
        private UnitConversion.Types.CompressorBool _Lockout_Indicator_ZeroSpeed;
        /// <summary>
        /// This is the first of four VersionSpecific CompressorBool fault flags. Their readout,
        /// _Fault_Status_VersionSpecificStatusReadout, uses its own type, not StatusReadout.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Fault_Status_VersionSpecific_ExternalIGVClosed;
        private UnitConversion.Types.CompressorBool _Fault_Status_VersionSpecific_MC2InvalidState;
        private UnitConversion.Types.CompressorBool _Fault_Status_VersionSpecific_MC2OverCurrent;
        private UnitConversion.Types.CompressorBool _Fault_Status_VersionSpecific_LowProtectOverride;
        /// <summary>
        /// Typed VersionSpecificStatusReadout, while the other readouts here are StatusReadout. The
        /// related setting _Install_Settings_Unit__VersionSpecific is a VersionSpecificIndexedMode.
        /// </summary>
        private UnitConversion.Types.VersionSpecificStatusReadout _Fault_Status_VersionSpecificStatusReadout;
        /// <summary>
        /// The Fault_Threshold fields are separate from the similarly named Install_Settings
        /// high-fault fields and Install_GeneralSettings alarms. For example, discharge temperature
        /// appears in _Fault_Threshold_DischargeTempHigh, _Install_Settings_DischargeTempHighFault
        /// and _Install_GeneralSettings__DischargeTempHighAlarm.
        /// </summary>
        private UnitConversion.Types.Pressure _Fault_Threshold_SuctionPressureHigh;
        /// <summary>
        /// Held as a Percentage, while speeds elsewhere, such as _Speed_Maximum, are
        /// SpeedRotational.
        /// </summary>
        private UnitConversion.Types.Percentage _Fault_Threshold_PrimOverSpeedReference;
        /// <summary>
        /// Held as a Percentage, while _Install_Settings_IGVMinimum uses the IGVMinimum type.
        /// </summary>
        private UnitConversion.Types.Percentage _Fault_Threshold_IGVMinimumPosition;
        /// <summary>
        /// Typed LegacyPressureRatio, while _Install_GeneralSettings__PressureRatioAlarm is a
        /// CompressorDecimal.
        /// </summary>
        private UnitConversion.Types.LegacyPressureRatio _Fault_Threshold_PressureRatioRef;
        private UnitConversion.Types.Pressure _Fault_Threshold_BuildingPressureHigh;
        private UnitConversion.Types.Temperature _Fault_Threshold_DischargeTempHigh;
        private UnitConversion.Types.Temperature _Fault_Threshold_CoolingWaterTempLow;
        private UnitConversion.Types.Temperature _Fault_Threshold_CoolingWaterTempHigh;
        private UnitConversion.Types.Temperature _Fault_Threshold_MotorTempHigh;
        private UnitConversion.Types.Temperature _Fault_Threshold_MotorBearingTempHigh;
        private UnitConversion.Types.Temperature _Fault_Threshold_LoadBearingTempHigh;
        private UnitConversion.Types.Temperature _Fault_Threshold_InletTempHigh;
        private UnitConversion.Types.Temperature _Fault_Threshold_InletTempLow;
        /// <summary>
        /// Despite Timer in its name, this is a CompressorUShort, not a CompressorTimeSpan like
        /// most timer fields here.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Fault_Threshold_Timer_WireBreaks;
        /// <summary>
        /// Ambient high temperature appears as four Temperature fields: this one,
        /// _Analog_Faults_AmbientTemperatureHighFault, _Install_AmbientTemperatureHighFault and
        /// _Install_GeneralSettings__AmbientTempHighAlarm. Each holds its own value.
        /// </summary>
        private UnitConversion.Types.Temperature _Fault_Threshold_AmbientTempHigh;
        /// <summary>
        /// The two Analog_Faults ambient fields are Temperature. The other Analog_Faults fields
        /// further down are CompressorSingleFloat.
        /// </summary>
        private UnitConversion.Types.Temperature _Analog_Faults_AmbientTemperatureHighFault;
        private UnitConversion.Types.Temperature _Analog_Faults_AmbientTemperatureLowFault;
        private UnitConversion.Types.VoltageDC _Install_Settings_BatteryVoltage;
        /// <summary>
        /// Uses the IGVMinimum type, while the fault threshold for the minimum IGV position is a
        /// Percentage.
        /// </summary>
        private UnitConversion.Types.IGVMinimum _Install_Settings_IGVMinimum;
        /// <summary>
        /// Has the prefix _Install_ without Settings, so it falls outside searches for
        /// _Install_Settings_.
        /// </summary>
        private UnitConversion.Types.Temperature _Install_AmbientTemperatureHighFault;
        /// <summary>
        /// Despite HighLimit in its name, this is an IndexedMode, not a BackEMF or BackEMFLimit
        /// value.
        /// </summary>
        private UnitConversion.Types.IndexedMode _Install_Settings_BackEMF_HighLimit;
        private UnitConversion.Types.Pressure _Install_Settings_BuildingPressurePressureHighFault;
        private UnitConversion.Types.Temperature _Install_Settings_CoolingWaterTempHighFault;
        /// <summary>
        /// Spelled DischgPressureDepSpdBasFlg. The fan test flag uses DischPrsDepSpdBasFlg, and the
        /// same abbreviation appears in _Install_Settings_DischPrsDepSpdBasFlg_SpecSpdOutputPer, so
        /// the fields cannot be found with a single search term.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Install_Settings_DischgPressureDepSpdBasFlg_Bool;
        private UnitConversion.Types.Pressure _Install_Settings_DischgPressureHigh;
        private UnitConversion.Types.Temperature _Install_Settings_DischargeTempHighFault;
        /// <summary>
        /// Has the prefix _Install_FanControl__, without Settings, while the other fan control
        /// fields use _Install_Settings_FanControl__.
        /// </summary>
        private UnitConversion.Types.Percentage _Install_FanControl__FanPercentSpeed;
        private UnitConversion.Types.SpeedRotational _Install_Settings_FanControl__FixedManualControlSpeed;
        /// <summary>
        /// Despite VoltageTripLevel in its name, this is a SpeedRotational. The ground fault
        /// voltage thresholds further down are VoltageDCFixedRMS.
        /// </summary>
        private UnitConversion.Types.SpeedRotational _Install_Settings_FanControl__GroundFaultVoltageTripLevel;
        private UnitConversion.Types.CompressorTimeSpan _Install_Settings_FanControl__SettingTimer_MinRunTime;
        /// <summary>
        /// Uses CoolingIndexedMode, not the IndexedMode type used for the other mode fields.
        /// </summary>
        private UnitConversion.Types.CoolingIndexedMode _Install_FanControl__FanControlMode;
        private UnitConversion.Types.Temperature _Install_Settings_HighCooling_SingleTempPt;
        /// <summary>
        /// The _2 and _3 suffixes set the HighCooling start and end points apart from the Cooling
        /// IncreaseRegion pair. All four are Temperature.
        /// </summary>
        private UnitConversion.Types.Temperature _Install_Settings_HighCooling_StartingTempPt_2;
        private UnitConversion.Types.Temperature _Install_Settings_HighCooling_EndingTempPt_2;
        private UnitConversion.Types.Temperature _Install_Settings_Cooling_IncreaseRegion_StartingTempPt_3;
        private UnitConversion.Types.Temperature _Install_Settings_Cooling_IncreaseRegion_EndingTempPt_3;
        /// <summary>
        /// The starting speed point has a CompressorBool companion,
        /// _Install_Settings_HighCooling_StartingSpeedPt_2_Bool. The starting speed output has a
        /// ReadWriteDifferentBitwiseMode companion, so each value is paired with a second field.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Install_Settings_HighCooling_StartingSpeedPt_2;
        private UnitConversion.Types.CompressorBool _Install_Settings_HighCooling_StartingSpeedPt_2_Bool;
        private UnitConversion.Types.Percentage _Install_Settings_HighCooling_StartingSpeedOutput_2;
        /// <summary>
        /// This field is the only one typed ReadWriteDifferentBitwiseMode. The masks elsewhere use
        /// BitwiseMode.
        /// </summary>
        private UnitConversion.Types.ReadWriteDifferentBitwiseMode _Install_Settings_HighCooling_StartingSpeedOutput_2_ReadOnlyBitwise;
        /// <summary>
        /// Typed IGVOpeningPercent, while other IGV percentages such as
        /// _Setpoints_IGV_SetpointPercent are Percentage.
        /// </summary>
        private UnitConversion.Types.IGVOpeningPercent _Install_Settings_IGV_Auto_Close_Position;
        private UnitConversion.Types.CompressorBool _Install_Settings_DischPrsDepSpdBasFlg_FanFullOnTest_Bool;
        private UnitConversion.Types.Temperature _Install_Settings_LoadBearingTempHighFault;
        private UnitConversion.Types.Percentage _Install_Settings_FanControl__LoadMC_SlipRate;
        private UnitConversion.Types.Percentage _Install_Settings_MC_AutoLoadUnload_Percentage;
        private UnitConversion.Types.IndexedMode _Install_Settings_MC_DynamicALF;
        private UnitConversion.Types.Temperature _Install_Settings_MotorBearingTempHighFault;
        private UnitConversion.Types.CompressorUShort _Install_Settings_DischPrsDepSpdBasFlg_SpecSpdOutputPer;
        /// <summary>
        /// Held as a CompressorUShort, while _Install_Settings_IGV_Limit uses IGVGainToStepCount.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Install_Settings_IGV_Desired_Gain;
        private UnitConversion.Types.CompressorUShort _Install_Settings_MC_SpecSpdOutputPer;
        private UnitConversion.Types.CompressorUShort _Install_Settings_MotorLeadAngle;
        /// <summary>
        /// This is a CompressorDecimal. Its neighbours are mostly CompressorUShort or Percentage.
        /// </summary>
        private UnitConversion.Types.CompressorDecimal _Install_Settings_MotorMinSpeedResonanceSetPoint;
        private UnitConversion.Types.Percentage _Install_Settings_MotorThrustInfluencePercent;
        /// <summary>
        /// Protect timing is kept in two CompressorTimeSpan fields, and the IndexedMode
        /// _Install_Settings_Protect_Active holds the mode. All three are separate.
        /// </summary>
        private UnitConversion.Types.CompressorTimeSpan _Install_Settings_Protect_Active_Timer;
        private UnitConversion.Types.CompressorTimeSpan _Install_Settings_Protect_Off_Delay;
        private UnitConversion.Types.IndexedMode _Install_Settings_Protect_Active;
        private UnitConversion.Types.CompressorBool _Install_Settings_RideThroughsExternalGroundFaultRestart_Bool;
        /// <summary>
        /// The ride-through battery time is a CompressorTimeSpan. The ride-through flags around it
        /// are CompressorBool.
        /// </summary>
        private UnitConversion.Types.CompressorTimeSpan _Install_Settings_RideThrough_AuxiliaryBattery_Time;
        private UnitConversion.Types.CompressorBool _Install_Settings_RideThrough_RestartOnDip;
        /// <summary>
        /// A second field, _Install_Settings_CommandedOffLoadsWithGEM45Input_2_Bool, has nearly the
        /// same name. The two are distinct, so references must keep the _2 exact.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Install_Settings_CommandedOffLoadsWithGEM45Input_Bool;
        /// <summary>
        /// This is one of four StepCount fields. The others are the IGV maximum, low-flow lockout
        /// and off-loaded step counts.
        /// </summary>
        private UnitConversion.Types.StepCount _Install_Settings_IGV_StepCount;
        private UnitConversion.Types.StepCount _Install_Settings_IGV_MaxStepCount;
        private UnitConversion.Types.SpeedRotational _Install_Settings_NameplateSpeedAt60Hz;
        /// <summary>
        /// This field is the only CompressorDecimalLong here.
        /// </summary>
        private UnitConversion.Types.CompressorDecimalLong _Install_Settings_MC_SensorLatchCountVal;
        private UnitConversion.Types.CompressorBool _Install_Settings_Sensor_TransducerRangeSet;
        /// <summary>
        /// Despite sharing the _Install_Settings_Unit___GasSpecGravity prefix, with three
        /// underscores, this Point2 field is an IndexedMode, while the Ratio field is a
        /// CompressorUShort.
        /// </summary>
        private UnitConversion.Types.IndexedMode _Install_Settings_Unit___GasSpecGravity_Point2;
        private UnitConversion.Types.StepCount _Install_Settings_IGV_LowFlowLockoutStepCount;
        private UnitConversion.Types.CompressorBool _Install_Settings_GuardTempDPP_PressureSensor_Bool;
        /// <summary>
        /// Despite Time in its name, this is a CompressorUShort, not a CompressorTimeSpan.
        /// _Install_Settings_VFD_LockoutAfter_RampStopTime has the same type.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Install_Settings_VFD_Ramp_Stop_Time;
        /// <summary>
        /// Both restart counts use the Restarts type.
        /// </summary>
        private UnitConversion.Types.Restarts _Install_Settings_Restarts_20min_ra;
        private UnitConversion.Types.Restarts _Install_Settings_SurgeLPCnt_Restarts_ra;
        private UnitConversion.Types.CompressorBool _Install_Settings_ROC_SensorIsActive;
        /// <summary>
        /// Despite Frequency in its name, this is a CompressorBool.
        /// _Install_Settings_ValveControlFrequencyIndexedMode holds the indexed mode as a separate
        /// field.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Install_Settings_ValveControlFrequency;
        private UnitConversion.Types.IndexedMode _Install_Settings_ValveControl_AutoCalib;
        /// <summary>
        /// This field is the only ValveControlFrequencyIndexedMode.
        /// </summary>
        private UnitConversion.Types.ValveControlFrequencyIndexedMode _Install_Settings_ValveControlFrequencyIndexedMode;
        private UnitConversion.Types.CompressorUShort _Install_Settings_ValveControlRampRate;
        private UnitConversion.Types.CurrentFixedRMS _Install_Settings_PreCharge_MaximumCurrent;
        private UnitConversion.Types.SpeedRotational _Install_Settings_MC_HighSlipLoadLimit;
        private UnitConversion.Types.SpeedRotational _Install_Settings_MC_HighSlipSpeedLimit;
        private UnitConversion.Types.Percentage _Install_Settings_MC_HighSlipTorqueLimit;
        private UnitConversion.Types.Percentage _Install_Settings_CalibrationValues____GasDensity_RefFactor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_CalibrationValues____GasApproxSpecificHeatYZero;
        /// <summary>
        /// Despite its name ending in a suction pressure threshold, this is a Temperature.
        /// </summary>
        private UnitConversion.Types.Temperature _Install_Settings_IGVSettings__IGVPeakCurrRdyTestSuctnPressThrsh;
        private UnitConversion.Types.Current _Install_Settings_MC_MinLoadCurrentLimit;
        /// <summary>
        /// Held as a VoltageDCFixed, like _Input_Speed_Actual.
        /// </summary>
        private UnitConversion.Types.VoltageDCFixed _Install_Settings_ROC_HighSpeedGuardLimit;
        private UnitConversion.Types.CompressorTimeSpan _Install_Settings_MotorThrustInfluenceTimer;
        private UnitConversion.Types.CompressorUShort _Install_Settings_ValveController_ForceMaximumFrequency;
        private UnitConversion.Types.CompressorUShort _Install_Settings_ValveController_ForceMinimumFrequency;
        /// <summary>
        /// This is the first of two coefficient pairs typed EnvelopeCoefficient. The current
        /// envelope pair is here, and the voltage envelope pair,
        /// _Install_Settings_VoltageEnv_Coefficient0 and Coefficient1, is further down.
        /// </summary>
        private UnitConversion.Types.EnvelopeCoefficient _Install_Settings_CurrentEnv_Coefficient0;
        private UnitConversion.Types.EnvelopeCoefficient _Install_Settings_CurrentEnv_Coefficient1;
        private UnitConversion.Types.CompressorUShort _Install_Settings_Model_ApproximateMolecularWeight;
        /// <summary>
        /// This field is the only SpeedRotationalSigned. The other speed fields use
        /// SpeedRotational, DesiredSpeedRotational or SpeedStepFrequency.
        /// </summary>
        private UnitConversion.Types.SpeedRotationalSigned _Install_Settings_Thrust_BearThrustSpdDiff;
        private UnitConversion.Types.CompressorUShort _Install_Settings_Unit__ApproximateGasSpecificHeat;
        private UnitConversion.Types.CompressorUShort _Install_Settings_Unit___GasSpecGravity_Ratio;
        private UnitConversion.Types.SpeedRotational _Install_Settings_Unit__MinimumLoadSpeed;
        private UnitConversion.Types.Temperature _Install_Settings_Unit__NominalDischargeTemp;
        /// <summary>
        /// Despite Limit in its name, this uses IGVGainToStepCount.
        /// </summary>
        private UnitConversion.Types.IGVGainToStepCount _Install_Settings_IGV_Limit;
        private UnitConversion.Types.StepCount _Install_Settings_IGV_OffLoadedStepCount;
        private UnitConversion.Types.VersionSpecificIndexedMode _Install_Settings_Unit__VersionSpecific;
        /// <summary>
        /// The three Puritized discharge temperature setpoints are all Temperature. The names mix
        /// Discharge_Temp and DischargeTemp.
        /// </summary>
        private UnitConversion.Types.Temperature _Install_Settings_Puritized_Discharge_Temp_Control_Setpoint;
        private UnitConversion.Types.Temperature _Install_Settings_Puritized_DischargeTemp_Enable_Setpoint;
        /// <summary>
        /// Despite Time in its name, this is a CompressorUShort.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Install_Settings_VFD_LockoutAfter_RampStopTime;
        private UnitConversion.Types.Temperature _Install_Settings_Puritized_Discharge_Temp_Maximum_Setpoint;
        /// <summary>
        /// The surge release rate is a SpeedRotational. The check valve condition beside it is a
        /// CompressorBool.
        /// </summary>
        private UnitConversion.Types.SpeedRotational _Install_Settings_Surge_ReleaseSpeedRate;
        private UnitConversion.Types.CompressorBool _Install_Settings_Surge_ReleaseCheckValveOpen;
        private UnitConversion.Types.Pressure _Install_GeneralSettings__BuildingPressHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__BearingTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__BearingTempLowAlarm;
        private UnitConversion.Types.Pressure _Install_GeneralSettings__DischargePressHighAlarm;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__StartDelayTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__StopDelayTimer;
        /// <summary>
        /// The alarm mask is a BitwiseMode, like _Install_GeneralSettings__AutoRestartMask and
        /// _Mode_PIDSetpointSource.
        /// </summary>
        private UnitConversion.Types.BitwiseMode _Install_GeneralSettings__AlarmMask;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__MotorTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__MotorBearingTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__LoadBearingTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__CoolingWaterTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__CoolingWaterTempLowAlarm;
        /// <summary>
        /// This is a CompressorDecimal, like _Install_GeneralSettings__PowerFactorLowAlarm. The
        /// measured power factor _Load_Primary_PowerFactor is a CalculatedPowerFactor.
        /// </summary>
        private UnitConversion.Types.CompressorDecimal _Install_GeneralSettings__PressureRatioAlarm;
        private UnitConversion.Types.Current _Install_GeneralSettings__CurrentHighAlarm;
        private UnitConversion.Types.Pressure _Install_GeneralSettings__SuctionPressHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__AmbientTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__AmbientTempLowAlarm;
        private UnitConversion.Types.Pressure _Install_GeneralSettings__SuctionPressLowAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__SuctionTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__SuctionTempLowAlarm;
        /// <summary>
        /// Primary current alarms use CurrentFixedRMS, while
        /// _Install_GeneralSettings__CurrentHighAlarm and CurrentLowAlarm use Current.
        /// </summary>
        private UnitConversion.Types.CurrentFixedRMS _Install_GeneralSettings__PrimaryCurrentHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__HeatsinkTempHighAlarm;
        private UnitConversion.Types.CompressorDecimal _Install_GeneralSettings__PowerFactorLowAlarm;
        private UnitConversion.Types.Current _Install_GeneralSettings__CurrentLowAlarm;
        /// <summary>
        /// Despite Delay in its name, this is a CompressorUShort, and so is the hysteresis field.
        /// _Install_GeneralSettings__AlarmResetTimer is a CompressorTimeSpan.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Install_GeneralSettings__AlarmDelay;
        private UnitConversion.Types.CompressorUShort _Install_GeneralSettings__AlarmHysteresis;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__AlarmResetTimer;
        private UnitConversion.Types.Current _Install_GeneralSettings__CurrentUnbalanceAlarm;
        private UnitConversion.Types.Pressure _Install_GeneralSettings__BuildingPressLowAlarm;
        private UnitConversion.Types.Pressure _Install_GeneralSettings__DischargePressLowAlarm;
        private UnitConversion.Types.VoltageDCFixed _Install_GeneralSettings__CommonDCHighAlarm;
        /// <summary>
        /// Both overload alarms are CurrentSquared. The ground fault threshold
        /// _Fault_Threshold_PrimGroundFaultVoltageSqd uses this type too.
        /// </summary>
        private UnitConversion.Types.CurrentSquared _Install_GeneralSettings__PrimaryOverloadAlarm;
        private UnitConversion.Types.CurrentSquared _Install_GeneralSettings__SecondaryOverloadAlarm;
        private UnitConversion.Types.Power _Install_GeneralSettings__PowerHighAlarm;
        private UnitConversion.Types.BackEMFLimit _Install_GeneralSettings__BackEMFHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__DischargeTempLowAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__MotorTempLowAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__OilTempHighAlarm;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__OilTempHighTimer;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__OilTempLowAlarm;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__OilTempLowTimer;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__GasTempHighAlarm;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__GasTempHighTimer;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__GasTempLowAlarm;
        /// <summary>
        /// These are six analog output configuration fields, AnalogOutput1 to AnalogOutput6. Each
        /// is a CompressorUShort, and the shared timer is a CompressorTimeSpan.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Install_Settings_OutputConfig__AnalogOutput1;
        private UnitConversion.Types.CompressorUShort _Install_Settings_OutputConfig__AnalogOutput2;
        private UnitConversion.Types.CompressorUShort _Install_Settings_OutputConfig__AnalogOutput3;
        private UnitConversion.Types.CompressorUShort _Install_Settings_OutputConfig__AnalogOutput4;
        private UnitConversion.Types.CompressorUShort _Install_Settings_OutputConfig__AnalogOutput5;
        private UnitConversion.Types.CompressorUShort _Install_Settings_OutputConfig__AnalogOutput6;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__AnalogOutputTimer;
        /// <summary>
        /// Held as a CurrentFixed, the same type as _Load_LP_Actual.
        /// </summary>
        private UnitConversion.Types.CurrentFixed _Install_Settings_MC_IdleCurrentLimit;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__IdleTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__AutoRestartTimer;
        private UnitConversion.Types.BitwiseMode _Install_GeneralSettings__AutoRestartMask;
        /// <summary>
        /// The heater on and off temperatures are separate Temperature fields with the heater timer
        /// between them, and nothing in these declarations orders one value relative to the other.
        /// </summary>
        private UnitConversion.Types.Temperature _Install_GeneralSettings__HeaterOnTemp;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__HeaterTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__PurgeTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__VentTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__StabilityTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__StartupTimer;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__HeaterOffTemp;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__ValveOpenTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__ValveCloseTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__LubeOilTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__FlameProveTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__GasLeakTimer;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__CabinetTempHighAlarm;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__CabinetTempLowAlarm;
        private UnitConversion.Types.Power _Install_GeneralSettings__PowerLowAlarm;
        private UnitConversion.Types.SpeedRotational _Install_GeneralSettings__SpeedHighAlarm;
        /// <summary>
        /// This field is the only DesiredSpeedRotational.
        /// </summary>
        private UnitConversion.Types.DesiredSpeedRotational _Install_GeneralSettings__DesiredSpeed;
        private UnitConversion.Types.CurrentFixedRMS _Install_GeneralSettings__SecondaryCurrentHighAlarm;
        private UnitConversion.Types.CurrentFixedRMS _Install_GeneralSettings__SecondaryCurrentLowAlarm;
        /// <summary>
        /// The power limit shares the Power type with the power high and low alarms and with
        /// _Input_Power_Actual.
        /// </summary>
        private UnitConversion.Types.Power _Install_GeneralSettings__PowerLimit;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__DischargeTempWarning;
        private UnitConversion.Types.Temperature _Install_GeneralSettings__DischargeTempHighAlarm;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__LoadDelayTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__RestartInhibitTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__SuctionHighPercentageTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__SuctionLowPercentageTimer;
        private UnitConversion.Types.CompressorTimeSpan _Install_GeneralSettings__SecondaryControllerTimer;
        private UnitConversion.Types.CompressorBool _Install_Settings_CommandedOffLoadsWithGEM45Input_2_Bool;
        /// <summary>
        /// This is the first of three ESDC StatusReadout fields. The CompressorBool inputs after it
        /// cover the bypass, MBV, IGV and isolation valve states.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Status_ESDC_3_1;
        private UnitConversion.Types.CompressorBool _Status_Inputs_BPV1Fully_Closed;
        private UnitConversion.Types.CompressorBool _Status_Inputs_BPV2Fully_Closed;
        private UnitConversion.Types.CompressorBool _Status_Input_DischargeMBV1Fully_Closed;
        private UnitConversion.Types.CompressorBool _Status_Input_DischargeMBV1Fully_Open;
        private UnitConversion.Types.CompressorBool _Status_Inputs_DischargeMBV2Fully_Closed;
        private UnitConversion.Types.CompressorBool _Status_Input_DischargeMBV2Fully_Open;
        private UnitConversion.Types.CompressorBool _Status_Input_DischargeMBVsFullyClosed;
        private UnitConversion.Types.CompressorBool _Status_Input_ExternalGroundFault_Bool;
        private UnitConversion.Types.CompressorBool _Status_Input_IGVFully_Closed;
        private UnitConversion.Types.CompressorBool _Status_Inputs_IGVSealGasFluidValveProp_Bool;
        private UnitConversion.Types.CompressorBool _Status_Input_IsolationMBV1Fully_Closed;
        private UnitConversion.Types.CompressorBool _Status_Input_IsolationMBV2Fully_Closed;
        private UnitConversion.Types.CompressorBool _Status_Input_SC_TripInputLP;
        private UnitConversion.Types.CompressorBool _Status_Input_SC_ValveCloseAndPurgeInput;
        private UnitConversion.Types.CompressorBool _Status_Input_SC_ValveOpenAndPurgeInput;
        private UnitConversion.Types.CompressorBool _Status_Input_SuctionMBVsFullyOpen;
        /// <summary>
        /// _Status_Input_VentClosed sits between this readout and its numbered flags. The flags run
        /// from Bit01 to Bit15, fifteen fields in all, with no Bit00.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Status_ESDC_3_2;
        private UnitConversion.Types.CompressorBool _Status_Input_VentClosed;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit01;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit02;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit03;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit04;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit05;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit06;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit07;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit08;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit09;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit10;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit11;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit12;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit13;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit14;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_2_Bit15;
        /// <summary>
        /// The numbered flags for this readout run from Bit00 to Bit15, sixteen fields in all.
        /// </summary>
        private UnitConversion.Types.StatusReadout _Status_ESDC_3_3;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit00;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit01;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit02;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit03;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit04;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit05;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit06;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit07;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit08;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit09;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit10;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit11;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit12;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit13;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit14;
        private UnitConversion.Types.CompressorBool _Status_ESDC_3_3_Bit15;
        /// <summary>
        /// These are four ground fault thresholds of four different types: VoltageDCFixedRMS twice,
        /// then Power, then CurrentSquared.
        /// </summary>
        private UnitConversion.Types.VoltageDCFixedRMS _Fault_Threshold_PrimGroundFaultVoltage;
        private UnitConversion.Types.VoltageDCFixedRMS _Fault_Threshold_FanPrimGroundFaultVoltage;
        private UnitConversion.Types.Power _Fault_Threshold_PrimGroundFaultPower;
        /// <summary>
        /// Despite VoltageSqd in its name, this is a CurrentSquared.
        /// </summary>
        private UnitConversion.Types.CurrentSquared _Fault_Threshold_PrimGroundFaultVoltageSqd;
        /// <summary>
        /// This field is the only VectorLength.
        /// </summary>
        private UnitConversion.Types.VectorLength _Current_Magnitude;
        /// <summary>
        /// Typed SpeedRotational, unlike _Input_Speed_Actual.
        /// </summary>
        private UnitConversion.Types.SpeedRotational _Speed_Actual;
        /// <summary>
        /// There are three load current readings. The LP one is a CurrentFixed, and the primary and
        /// secondary ones are CurrentFixedRMS.
        /// </summary>
        private UnitConversion.Types.CurrentFixed _Load_LP_Actual;
        private UnitConversion.Types.CurrentFixedRMS _Load_Primary_Actual;
        private UnitConversion.Types.CurrentFixedRMS _Load_Secondary_Actual;
        /// <summary>
        /// A SpeedRotational, the same type as
        /// _Install_Settings_FanControl__FixedManualControlSpeed.
        /// </summary>
        private UnitConversion.Types.SpeedRotational _Current_FrequencyManualControlSpeed;
        /// <summary>
        /// The secondary load appears as an RPM value in SpeedRotational and as frequencies in
        /// SpeedStepFrequency, held in separate fields.
        /// </summary>
        private UnitConversion.Types.SpeedRotational _Load_Secondary_Actual_RPM;
        private UnitConversion.Types.SpeedStepFrequency _Load_SecondaryFrequency;
        private UnitConversion.Types.SpeedStepFrequency _Load_SecondaryTargetFrequency;
        private UnitConversion.Types.SpeedStepFrequency _Load_DCLinkVoltResponseSpeed;
        private UnitConversion.Types.CurrentFixedRMS _Load_DerivedP3;
        /// <summary>
        /// This field is the only CompressorFixed.
        /// </summary>
        private UnitConversion.Types.CompressorFixed _Ultrastop_OLReg_Coef;
        private UnitConversion.Types.CurrentFixedRMS _Fault_Primary_IdleCurrentTooLow;
        /// <summary>
        /// This field is the only DampingFactor.
        /// </summary>
        private UnitConversion.Types.DampingFactor _Speed_ControllerGain;
        /// <summary>
        /// The maximum and minimum speeds are separate SpeedRotational fields. Nothing in these
        /// declarations requires the minimum to stay at or below the maximum.
        /// </summary>
        private UnitConversion.Types.SpeedRotational _Speed_Maximum;
        private UnitConversion.Types.SpeedRotational _Speed_Minimum;
        private UnitConversion.Types.CurrentFixedRMS _Load_OffLoadIqSetpoint;
        private UnitConversion.Types.Frequency _Load_Primary_OutputVoltageFrequency;
        /// <summary>
        /// This field is the only CalculatedPowerFactor.
        /// </summary>
        private UnitConversion.Types.CalculatedPowerFactor _Load_Primary_PowerFactor;
        private UnitConversion.Types.CompressorBool _Load_NoLoadCmd;
        /// <summary>
        /// The speed setpoint source is an IndexedMode and its percentage is a Percentage. The
        /// readback is an AnalogProcessVariable, and _Speed_Setpoint is a CompressorSingleFloat.
        /// </summary>
        private UnitConversion.Types.IndexedMode _Mode_SpeedSetpointSource;
        private UnitConversion.Types.Percentage _Mode_SpeedSetpointPercent;
        private UnitConversion.Types.BitwiseMode _Mode_PIDSetpointSource;
        /// <summary>
        /// Uses AnalogProcessVariable, the same type as _Discharge_Pressure_Control_Readback.
        /// </summary>
        private UnitConversion.Types.AnalogProcessVariable _Speed_Setpoint_Readback;
        /// <summary>
        /// The setpoint percentages are all Percentage. Only the discharge pressure setpoint has a
        /// separate source field.
        /// </summary>
        private UnitConversion.Types.Percentage _Setpoints_IGV_SetpointPercent;
        private UnitConversion.Types.Percentage _Setpoints_SuctionPressure_SetpointPercent;
        private UnitConversion.Types.Percentage _Setpoints_DischargePressure_SetpointPercent;
        private UnitConversion.Types.IndexedMode _Setpoints_DischargePressure_SetpointSource;
        private UnitConversion.Types.Percentage _Setpoints_BuildingPressure_SetpointPercent;
        /// <summary>
        /// This timer is a CompressorTimeSpan.
        /// </summary>
        private UnitConversion.Types.CompressorTimeSpan _Timer_Load_LockoutTimer;
        private UnitConversion.Types.Percentage _Setpoints_TorqueLimit_SetpointPercent;
        private UnitConversion.Types.AnalogProcessVariable _Discharge_Pressure_Control_Readback;
        /// <summary>
        /// These are seventeen input range configuration fields, running from SuctionPressureSensor
        /// to SpareSensor. Each is a CompressorUShort.
        /// </summary>
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__SuctionPressureSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__BuildingPressureSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__DischargePressureSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__DischargeTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__CoolingWaterTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__MotorTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__MotorBearingTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__LoadBearingTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__AmbientTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__SuctionTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__OilTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__GasTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__CabinetTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__HeatsinkTempSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__FlowSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__VibrationSensor;
        private UnitConversion.Types.CompressorUShort _Install_Settings_InputRangeConfig__SpareSensor;
        /// <summary>
        /// This voltage envelope pair uses EnvelopeCoefficient, like the current envelope pair.
        /// </summary>
        private UnitConversion.Types.EnvelopeCoefficient _Install_Settings_VoltageEnv_Coefficient0;
        private UnitConversion.Types.EnvelopeCoefficient _Install_Settings_VoltageEnv_Coefficient1;
        /// <summary>
        /// The remote PID enable is a CompressorBool. The tracker mode after it is an IndexedMode.
        /// </summary>
        private UnitConversion.Types.CompressorBool _Setpoints_PIDControllerRemoteEnable;
        private UnitConversion.Types.IndexedMode _Control_PID_TrackerMode;
        /// <summary>
        /// These are eight CompressorSingleFloat fields, from _Analog_Faults_RatioErrorFast to
        /// _Speed_Setpoint.
        /// </summary>
        private UnitConversion.Types.CompressorSingleFloat _Analog_Faults_RatioErrorFast;
        private UnitConversion.Types.CompressorSingleFloat _Analog_Faults_SuctionPressureLowFault;
        private UnitConversion.Types.CompressorSingleFloat _Analog_Faults_DialInSetpointFast;
        private UnitConversion.Types.CompressorSingleFloat _Load_Secondary_MotorToLineFault;
        private UnitConversion.Types.CompressorSingleFloat _Load_Secondary_VectorToLineFault;
        /// <summary>
        /// The maximum allowable speed setpoint and the PID minimum target are
        /// CompressorSingleFloat, while _Speed_Maximum and _Speed_Minimum are SpeedRotational.
        /// </summary>
        private UnitConversion.Types.CompressorSingleFloat _Speed_MaxAllowableSpeedSetpoint;
        private UnitConversion.Types.CompressorSingleFloat _Speed_PIDMinTarget_Limit;
        private UnitConversion.Types.CompressorSingleFloat _Speed_Setpoint;
        /// <summary>
        /// Typed SpeedRotational, unlike the CompressorSingleFloat speed limits above it.
        /// </summary>
        private UnitConversion.Types.SpeedRotational _Speed_MachineTopSpeed;
        private UnitConversion.Types.CompressorTimeSpan _Timer_Unload;
        private UnitConversion.Types.CompressorTimeSpan _Timer_Speed_PIDPauseTimer;
        /// <summary>
        /// The PID cycle timer is a CompressorTimeSpan. Its elapsed flag is a separate
        /// CompressorBool, so the two hold their own values.
        /// </summary>
        private UnitConversion.Types.CompressorTimeSpan _Timer_Speed_PIDCycleTimer;
        private UnitConversion.Types.CompressorBool _Speed_PIDCycleTimer_Elapsed;
    }
}
