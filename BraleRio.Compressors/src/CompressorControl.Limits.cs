/*
 * Declares the compressor's limits, start-up settings, cooling thresholds, inlet guide vane
 * settings and fault lock-out values as properties of the partial CompressorControl class, each
 * backed by the private field of the same name declared above it. The accessors only store or
 * return their field. Everything about how a value reaches the device is carried by attributes: a
 * main register number, read and write restriction levels, and sometimes extra named registers, a
 * special register type, firmware version strings and SetProperty name/value pairs such as Scale
 * or InputIsMetric. Attributes do nothing by themselves, so whatever reads or writes the registers
 * has to find this metadata through reflection on these properties. Some extra registers are named
 * by more than one property, so renumbering one means editing every attribute that names it.
 */
namespace BraleRio.Compressors
{
	public partial class CompressorControl : BraleRio.Model.CompressorModelBase
	{
		/// <summary>
		/// Backing fields, one for each property below and in the same order. In this part of the
		/// class only the matching accessor touches each field.
		/// </summary>
		private BraleRio.Model.UnitConversion.Types.SpeedRotationalSigned surgeOffset;
		private BraleRio.Model.UnitConversion.Types.CompressorUShort hotGasBypassGain;
		private BraleRio.Model.UnitConversion.Types.CompressorUShort igvGain;
		private BraleRio.Model.UnitConversion.Types.SpeedRotational startupStartSpeed;
		private BraleRio.Model.UnitConversion.Types.Temperature startupDriveTemperatureMax;
		/// <summary>
		/// The one field whose property is bound to three registers at once: a main register plus
		/// the Gain and MaxSteps registers.
		/// </summary>
		private BraleRio.Model.UnitConversion.Types.IGVGainToStepCount igvStepsMin;
		private BraleRio.Model.UnitConversion.Types.StepCount startupIgvStartPosition;
		/// <summary>
		/// Backs the only property here that uses VersionSpecificIndexedMode, configured by the
		/// version and mode-list pairs on Cooling_SplitMode.
		/// </summary>
		private BraleRio.Model.UnitConversion.Types.VersionSpecificIndexedMode coolingSplitMode;
		private BraleRio.Model.UnitConversion.Types.Temperature coolingCavityEnableTemperature;
		private BraleRio.Model.UnitConversion.Types.Temperature enableMotorThermalRawValueCoolingFunction;
		private BraleRio.Model.UnitConversion.Types.CompressorUShort motorThermalRawValueMotorCoolingEnabledLimit;
		private BraleRio.Model.UnitConversion.Types.Temperature coolingInverterEnableTemperature;
		private BraleRio.Model.UnitConversion.Types.SpeedRotational startupLowSpeedAccelerationThreshold;
		private BraleRio.Model.UnitConversion.Types.CompressorBool igvDoubleSpeedEnabled;
		private BraleRio.Model.UnitConversion.Types.Pressure alarmLimitDischargePressure;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitInverterTemperature;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitDischargeTemperature;
		private BraleRio.Model.UnitConversion.Types.Pressure alarmLimitSuctionPressure;
		private BraleRio.Model.UnitConversion.Types.CompressorTimeSpan timerLowSuctionPressureAlarmFaultDelay;
		private BraleRio.Model.UnitConversion.Types.CompressorTimeSpan timerLowSuctionPressureAlarmFaultDelaySetting;
		private BraleRio.Model.UnitConversion.Types.BitwiseMode lowSuctionPressureAlarmFaultDelayStatus;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitCavityTemperature;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitScrTemperatureStartUp;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitInverterTemperatureStartUp;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitCavityTemperatureStartUp;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitLeavingFluidTemperature;
		private BraleRio.Model.UnitConversion.Types.CompressorDecimal alarmLimitPressureRatio;
		private BraleRio.Model.UnitConversion.Types.Current alarmLimitThreePhaseCurrent;
		private BraleRio.Model.UnitConversion.Types.Pressure faultLimitDischargePressure;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitInverterTemperature;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitDischargeTemperature;
		private BraleRio.Model.UnitConversion.Types.Pressure faultLimitSuctionPressure;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitCavityTemperature;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitLeavingFluidTemperature;
		private BraleRio.Model.UnitConversion.Types.CurrentFixedRMS faultLimitEarthLeakageCurrent;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitSoftStartTemperature;
		private BraleRio.Model.UnitConversion.Types.CompressorDecimal faultLimitPressureRatio;
		private BraleRio.Model.UnitConversion.Types.Current faultLimitThreePhaseCurrent;
		private BraleRio.Model.UnitConversion.Types.CompressorUShort faultLockOutCount;
		private BraleRio.Model.UnitConversion.Types.CompressorUShort faultLockOutLimit;
		private BraleRio.Model.UnitConversion.Types.CompressorTimeSpan faultLockOutTimePeriod;
		private BraleRio.Model.UnitConversion.Types.Current faultLimitThreePhaseCurrentMax;
		private BraleRio.Model.UnitConversion.Types.Pressure faultLimitDischargePressureMax;
		private BraleRio.Model.UnitConversion.Types.Pressure faultLimitSuctionPressureMin;
		private BraleRio.Model.UnitConversion.Types.VoltageDCFixed faultLimitScrRippleVoltage;
		private BraleRio.Model.UnitConversion.Types.CurrentSquared alarmLimitMotorCurrent;
		private BraleRio.Model.UnitConversion.Types.CurrentSquared faultLimitMotorCurrent;
		private BraleRio.Model.UnitConversion.Types.Power faultLimitMotorPower;
		private BraleRio.Model.UnitConversion.Types.BackEMFLimit faultLimitBackEmfCoefficient;
		private BraleRio.Model.UnitConversion.Types.Temperature alarmLimitScrTemperature;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitScrTemperature;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitScrTemperatureStartUp;
		private BraleRio.Model.UnitConversion.Types.CompressorTimeSpan timerScrTemperatureStartUp;
		private BraleRio.Model.UnitConversion.Types.Temperature faultLimitInverterTemperatureStartUp;
		private BraleRio.Model.UnitConversion.Types.CompressorTimeSpan timerInverterTemperatureStartUp;

		/// <summary>
		/// Typed as SpeedRotationalSigned, while the start-up speeds below use SpeedRotational.
		/// Both reading and writing need the Factory level, as for the two gain registers that
		/// follow it at 42035 and 42036.
		/// </summary>
		[BraleRio.Model.UseRegister(42034, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.SpeedRotationalSigned Surge_Offset
		{
			// Returns the stored converter object as it is. No unit conversion or register access
			// happens in this getter or in any other getter in this file.
			get
			{
				return surgeOffset;
			}
			// Like every setter in this file, it stores the value exactly as given. There is no
			// range check, no comparison with the matching alarm or fault limit and no change
			// notification, so any validation has to be done by the caller.
			set
			{
				surgeOffset = value;
			}
		}

		/// <summary>
		/// Carries HideFromFWVersionString 4.0.0 and no show-from string.
		/// AlarmLimit_DischargeTemperature and both leaving fluid temperature limits are gated the
		/// same way. The start-up limits further down carry ShowFromFWVersionString 4.0.0 instead,
		/// so the two groups are split at the same firmware string.
		/// </summary>
		[BraleRio.Model.UseRegister(42035, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, HideFromFWVersionString = "4.0.0", MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorUShort HotGasBypass_Gain
		{
			get
			{
				return hotGasBypassGain;
			}
			set
			{
				hotGasBypassGain = value;
			}
		}

		/// <summary>
		/// Register 42036 is this property's main register. It is also attached to IGV_Steps_Min
		/// under the name Gain, with the same Factory levels. Renumbering it here without changing
		/// that second attribute would leave the two properties bound to different registers.
		/// </summary>
		[BraleRio.Model.UseRegister(42036, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorUShort IGV_Gain
		{
			get
			{
				return igvGain;
			}
			set
			{
				igvGain = value;
			}
		}

		/// <summary>
		/// Reading and writing both need Service. Startup_LowSpeedAccelerationThreshold at 42066
		/// uses the same SpeedRotational type but can be written at End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(42039, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.SpeedRotational Startup_StartSpeed
		{
			get
			{
				return startupStartSpeed;
			}
			set
			{
				startupStartSpeed = value;
			}
		}

		/// <summary>
		/// Scale 1, InputIsMetric true and InputIsAbsolute false make up the set that most
		/// Temperature properties in this file carry, listed in differing attribute order. Only the
		/// two leaving fluid temperature limits leave out Scale and InputIsAbsolute. Reading needs
		/// Service, while writing is set to End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(42043, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Temperature Startup_DriveTemperatureMax
		{
			get
			{
				return startupDriveTemperatureMax;
			}
			set
			{
				startupDriveTemperatureMax = value;
			}
		}

		/// <summary>
		/// Bound to three registers: 42046 as main, 42036 named Gain and 40233 named MaxSteps. Only
		/// the main one has MainRegister set; the other two are told apart by their Name strings.
		/// MaxSteps reads at Factory but writes at End_User, the one level in these three
		/// attributes that is not Factory.
		/// </summary>
		[BraleRio.Model.UseRegister(42046, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		[BraleRio.Model.UseRegister(42036, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, Name = "Gain", WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory)]
		[BraleRio.Model.UseRegister(40233, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, Name = "MaxSteps", WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User)]
		public BraleRio.Model.UnitConversion.Types.IGVGainToStepCount IGV_Steps_Min
		{
			get
			{
				return igvStepsMin;
			}
			set
			{
				igvStepsMin = value;
			}
		}

		/// <summary>
		/// RegisterType is BitField, the same special type given to the low suction timer at 40325,
		/// its status at 40327 and the lock-out count at 40261. Here it is applied to a StepCount
		/// value. Reading needs Service and writing Commissioning.
		/// </summary>
		[BraleRio.Model.UseRegister(42061, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, RegisterType = BraleRio.Model.SpecialRegisterType.BitField, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.StepCount Startup_IGVStartPosition
		{
			get
			{
				return startupIgvStartPosition;
			}
			set
			{
				startupIgvStartPosition = value;
			}
		}

		/// <summary>
		/// Main register 42063 has its write level set to None. 42044 named Version and 42045 named
		/// Revision are attached without any restriction levels. The pairs set a change version of
		/// major 1, minor 3, revision 917 and PickPrimaryOnEqual true. Each mode list is a
		/// |-separated run of names, each wrapped in a backslash and a slash.
		/// CoolingSplitMode_SerialUnified sits at index 0 in PrimaryModes, followed by Unknown, and
		/// at index 1 in SecondaryModes, after CoolingSplitMode_SplitDual. So one index picks
		/// different names depending on which list applies.
		/// </summary>
		[BraleRio.Model.UseRegister(42063, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.None, MainRegister = true)]
		[BraleRio.Model.UseRegister(42044, Name = "Version")]
		[BraleRio.Model.UseRegister(42045, Name = "Revision")]
		[BraleRio.Model.SetProperty("ChangeVersionMinor", (ushort)3)]
		[BraleRio.Model.SetProperty("ChangeVersionRevision", (ushort)917)]
		[BraleRio.Model.SetProperty("PickPrimaryOnEqual", true)]
		[BraleRio.Model.SetProperty("PrimaryModes", @"\CoolingSplitMode_SerialUnified/|\Unknown/")]
		[BraleRio.Model.SetProperty("ChangeVersionMajor", (ushort)1)]
		[BraleRio.Model.SetProperty("SecondaryModes", @"\CoolingSplitMode_SplitDual/|\CoolingSplitMode_SerialUnified/")]
		public BraleRio.Model.UnitConversion.Types.VersionSpecificIndexedMode Cooling_SplitMode
		{
			get
			{
				return coolingSplitMode;
			}
			set
			{
				coolingSplitMode = value;
			}
		}

		/// <summary>
		/// Cooling_Inverter_EnableTemperature at 42065 sits beside this property and carries the
		/// same levels and pairs: Service to read, End_User to write.
		/// </summary>
		[BraleRio.Model.UseRegister(42064, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Temperature Cooling_Cavity_EnableTemperature
		{
			get
			{
				return coolingCavityEnableTemperature;
			}
			set
			{
				coolingCavityEnableTemperature = value;
			}
		}

		/// <summary>
		/// The only Temperature in this file with a special register type, SignedHundredths. It is
		/// also one of four properties readable and writable at End_User; the other three are at
		/// 40401 to 40403.
		/// </summary>
		[BraleRio.Model.UseRegister(40204, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, RegisterType = BraleRio.Model.SpecialRegisterType.SignedHundredths, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature EnableMotorThermalRawValueCoolingFunction
		{
			get
			{
				return enableMotorThermalRawValueCoolingFunction;
			}
			set
			{
				enableMotorThermalRawValueCoolingFunction = value;
			}
		}

		/// <summary>
		/// Also uses the SignedHundredths register type, as does the low suction delay setting at
		/// 40326, but here the value is a plain CompressorUShort with no SetProperty pairs. Reading
		/// needs Factory, while writing is set to End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(40431, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, RegisterType = BraleRio.Model.SpecialRegisterType.SignedHundredths, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorUShort MotorThermalRawValueMotorCoolingEnabledLimit
		{
			get
			{
				return motorThermalRawValueMotorCoolingEnabledLimit;
			}
			set
			{
				motorThermalRawValueMotorCoolingEnabledLimit = value;
			}
		}

		/// <summary>
		/// Carries the same pairs as the cavity enable temperature at 42064, only listed in a
		/// different attribute order.
		/// </summary>
		[BraleRio.Model.UseRegister(42065, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Temperature Cooling_Inverter_EnableTemperature
		{
			get
			{
				return coolingInverterEnableTemperature;
			}
			set
			{
				coolingInverterEnableTemperature = value;
			}
		}

		/// <summary>
		/// The last start-up setting in the 42039 to 42066 block; it is writable at End_User, while
		/// Startup_StartSpeed needs Service.
		/// </summary>
		[BraleRio.Model.UseRegister(42066, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.SpeedRotational Startup_LowSpeedAccelerationThreshold
		{
			get
			{
				return startupLowSpeedAccelerationThreshold;
			}
			set
			{
				startupLowSpeedAccelerationThreshold = value;
			}
		}

		/// <summary>
		/// A CompressorBool on register 40498 that can be read at Service but written only at
		/// Factory.
		/// </summary>
		[BraleRio.Model.UseRegister(40498, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorBool IGV_DoubleSpeedEnabled
		{
			get
			{
				return igvDoubleSpeedEnabled;
			}
			set
			{
				igvDoubleSpeedEnabled = value;
			}
		}

		/// <summary>
		/// Alarm limits fill registers 40223 to 40230 and the matching fault limits fill 40241 to
		/// 40248 in the same order of quantity, so each fault register is its alarm register plus
		/// 18. For example, discharge pressure goes from 40223 to 40241, and three-phase current
		/// from 40230 to 40248. Pressure properties carry WriteAbsolute false where temperatures
		/// carry InputIsAbsolute false. Both also carry InputIsMetric true and Scale 1.
		/// </summary>
		[BraleRio.Model.UseRegister(40223, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("WriteAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Pressure AlarmLimit_DischargePressure
		{
			get
			{
				return alarmLimitDischargePressure;
			}
			set
			{
				alarmLimitDischargePressure = value;
			}
		}

		/// <summary>
		/// Every alarm limit from 40223 to 40230 is written at Commissioning. Their fault
		/// counterparts are written at Factory for both pressures and three-phase current, and at
		/// End_User for the rest.
		/// </summary>
		[BraleRio.Model.UseRegister(40224, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_InverterTemperature
		{
			get
			{
				return alarmLimitInverterTemperature;
			}
			set
			{
				alarmLimitInverterTemperature = value;
			}
		}

		/// <summary>
		/// Same gating and pairs as the inverter alarm above, plus HideFromFWVersionString 4.0.0.
		/// The fault limit at 40243 carries no version string.
		/// </summary>
		[BraleRio.Model.UseRegister(40225, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, HideFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_DischargeTemperature
		{
			get
			{
				return alarmLimitDischargeTemperature;
			}
			set
			{
				alarmLimitDischargeTemperature = value;
			}
		}

		/// <summary>
		/// Mirrors the discharge pressure alarm at 40223: same levels and the same three pairs, in
		/// another order.
		/// </summary>
		[BraleRio.Model.UseRegister(40226, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("WriteAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Pressure AlarmLimit_SuctionPressure
		{
			get
			{
				return alarmLimitSuctionPressure;
			}
			set
			{
				alarmLimitSuctionPressure = value;
			}
		}

		/// <summary>
		/// Three consecutive registers describe the low suction pressure delay: 40325 the timer,
		/// 40326 its setting and 40327 a status. The timer and the status have the BitField type
		/// and no WriteRestrictionLevel, unlike the setting. All five CompressorTimeSpan properties
		/// in this file name their main register TotalSeconds.
		/// </summary>
		[BraleRio.Model.UseRegister(40325, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, Name = "TotalSeconds", RegisterType = BraleRio.Model.SpecialRegisterType.BitField, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorTimeSpan Timer_LowSuctionPressureAlarmFaultDelay
		{
			get
			{
				return timerLowSuctionPressureAlarmFaultDelay;
			}
			set
			{
				timerLowSuctionPressureAlarmFaultDelay = value;
			}
		}

		/// <summary>
		/// Reading and writing both need Factory. The register type is SignedHundredths, while the
		/// running timer at 40325 uses BitField. Neither of the two low suction timers sets a Scale
		/// pair.
		/// </summary>
		[BraleRio.Model.UseRegister(40326, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, Name = "TotalSeconds", RegisterType = BraleRio.Model.SpecialRegisterType.SignedHundredths, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorTimeSpan Timer_LowSuctionPressureAlarmFaultDelaySetting
		{
			get
			{
				return timerLowSuctionPressureAlarmFaultDelaySetting;
			}
			set
			{
				timerLowSuctionPressureAlarmFaultDelaySetting = value;
			}
		}

		/// <summary>
		/// Modes lists five names in this order: TimerRunning, TimerComplete, TimerRestart,
		/// AlarmActive and FaultActive. Each is prefixed with SuctionAlarmDelayTimerStatus_ and
		/// wrapped in the same backslash-and-slash form used by the Cooling_SplitMode lists.
		/// </summary>
		[BraleRio.Model.UseRegister(40327, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, RegisterType = BraleRio.Model.SpecialRegisterType.BitField, MainRegister = true)]
		[BraleRio.Model.SetProperty("Modes", @"\SuctionAlarmDelayTimerStatus_TimerRunning/|\SuctionAlarmDelayTimerStatus_TimerComplete/|\SuctionAlarmDelayTimerStatus_TimerRestart/|\SuctionAlarmDelayTimerStatus_AlarmActive/|\SuctionAlarmDelayTimerStatus_FaultActive/")]
		public BraleRio.Model.UnitConversion.Types.BitwiseMode LowSuctionPressureAlarmFaultDelayStatus
		{
			get
			{
				return lowSuctionPressureAlarmFaultDelayStatus;
			}
			set
			{
				lowSuctionPressureAlarmFaultDelayStatus = value;
			}
		}

		/// <summary>
		/// Its fault counterpart, 40245, is written at End_User rather than Commissioning.
		/// </summary>
		[BraleRio.Model.UseRegister(40227, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_CavityTemperature
		{
			get
			{
				return alarmLimitCavityTemperature;
			}
			set
			{
				alarmLimitCavityTemperature = value;
			}
		}

		/// <summary>
		/// The start-up limits form groups around a base register: timer at base, fault limit at
		/// base plus 2, alarm limit at base plus 3. For SCR temperature that gives 40432, 40434 and
		/// 40435. For inverter temperature it gives 40436, 40438 and 40439. The cavity start-up
		/// alarm is at 40443. All of them carry ShowFromFWVersionString 4.0.0.
		/// </summary>
		[BraleRio.Model.UseRegister(40435, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, ShowFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_SCRTemperatureStartUp
		{
			get
			{
				return alarmLimitScrTemperatureStartUp;
			}
			set
			{
				alarmLimitScrTemperatureStartUp = value;
			}
		}

		/// <summary>
		/// Start-up inverter alarm limit at 40439: base 40436 plus 3. It has the same Commissioning
		/// write level as the other start-up alarms.
		/// </summary>
		[BraleRio.Model.UseRegister(40439, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, ShowFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_InverterTemperatureStartUp
		{
			get
			{
				return alarmLimitInverterTemperatureStartUp;
			}
			set
			{
				alarmLimitInverterTemperatureStartUp = value;
			}
		}

		/// <summary>
		/// The third start-up alarm limit. Among the properties in this file it has no start-up
		/// fault limit or timer beside it.
		/// </summary>
		[BraleRio.Model.UseRegister(40443, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, ShowFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_CavityTemperatureStartUp
		{
			get
			{
				return alarmLimitCavityTemperatureStartUp;
			}
			set
			{
				alarmLimitCavityTemperatureStartUp = value;
			}
		}

		/// <summary>
		/// Sets only InputIsMetric, with no Scale or InputIsAbsolute pair, as does
		/// FaultLimit_LeavingFluidTemperature at 40246. Both carry HideFromFWVersionString 4.0.0.
		/// </summary>
		[BraleRio.Model.UseRegister(40228, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, HideFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_LeavingFluidTemperature
		{
			get
			{
				return alarmLimitLeavingFluidTemperature;
			}
			set
			{
				alarmLimitLeavingFluidTemperature = value;
			}
		}

		/// <summary>
		/// Scale 0.1 rather than 1. Only FaultLimit_PressureRatio at 40247 shares it, and both use
		/// CompressorDecimal.
		/// </summary>
		[BraleRio.Model.UseRegister(40229, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)0.1)]
		public BraleRio.Model.UnitConversion.Types.CompressorDecimal AlarmLimit_PressureRatio
		{
			get
			{
				return alarmLimitPressureRatio;
			}
			set
			{
				alarmLimitPressureRatio = value;
			}
		}

		/// <summary>
		/// The Current properties at 40230, 40248 and 40401 each set only Scale 1, with no metric
		/// or absolute pairs.
		/// </summary>
		[BraleRio.Model.UseRegister(40230, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Current AlarmLimit_ThreePhaseCurrent
		{
			get
			{
				return alarmLimitThreePhaseCurrent;
			}
			set
			{
				alarmLimitThreePhaseCurrent = value;
			}
		}

		/// <summary>
		/// Written at Factory, while its alarm at 40223 is written at Commissioning.
		/// FaultLimit_DischargePressure_Max at 40402 is read and written at End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(40241, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("WriteAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Pressure FaultLimit_DischargePressure
		{
			get
			{
				return faultLimitDischargePressure;
			}
			set
			{
				faultLimitDischargePressure = value;
			}
		}

		[BraleRio.Model.UseRegister(40242, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_InverterTemperature
		{
			get
			{
				return faultLimitInverterTemperature;
			}
			set
			{
				faultLimitInverterTemperature = value;
			}
		}

		[BraleRio.Model.UseRegister(40243, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_DischargeTemperature
		{
			get
			{
				return faultLimitDischargeTemperature;
			}
			set
			{
				faultLimitDischargeTemperature = value;
			}
		}

		[BraleRio.Model.UseRegister(40244, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("WriteAbsolute", false)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Pressure FaultLimit_SuctionPressure
		{
			get
			{
				return faultLimitSuctionPressure;
			}
			set
			{
				faultLimitSuctionPressure = value;
			}
		}

		/// <summary>
		/// Reading needs Service, while writing is set to End_User, like the other fault
		/// temperature limits at 40242, 40243 and 40246.
		/// </summary>
		[BraleRio.Model.UseRegister(40245, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_CavityTemperature
		{
			get
			{
				return faultLimitCavityTemperature;
			}
			set
			{
				faultLimitCavityTemperature = value;
			}
		}

		[BraleRio.Model.UseRegister(40246, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, HideFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_LeavingFluidTemperature
		{
			get
			{
				return faultLimitLeavingFluidTemperature;
			}
			set
			{
				faultLimitLeavingFluidTemperature = value;
			}
		}

		/// <summary>
		/// Main register 40444 comes with register 41899 named VariableScale and Scale 303.
		/// AlarmLimit_MotorCurrent at 42004 and FaultLimit_MotorCurrent at 42005 carry that same
		/// register and Scale. Changing the number or the Scale on one of the three alone would
		/// make them disagree.
		/// </summary>
		[BraleRio.Model.UseRegister(40444, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, ShowFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.UseRegister(41899, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, Name = "VariableScale", WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User)]
		[BraleRio.Model.SetProperty("Scale", (float)303)]
		public BraleRio.Model.UnitConversion.Types.CurrentFixedRMS FaultLimit_EarthLeakageCurrent
		{
			get
			{
				return faultLimitEarthLeakageCurrent;
			}
			set
			{
				faultLimitEarthLeakageCurrent = value;
			}
		}

		/// <summary>
		/// The only property here with both a ShowFromFWVersionString, 4.0.0, and a
		/// HideFromFWVersionString, 4.4.0.
		/// </summary>
		[BraleRio.Model.UseRegister(40304, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, ShowFromFWVersionString = "4.0.0", HideFromFWVersionString = "4.4.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_SoftStartTemperature
		{
			get
			{
				return faultLimitSoftStartTemperature;
			}
			set
			{
				faultLimitSoftStartTemperature = value;
			}
		}

		/// <summary>
		/// The second of the two Scale 0.1 properties, paired with AlarmLimit_PressureRatio at
		/// 40229. This one is written at End_User rather than Commissioning.
		/// </summary>
		[BraleRio.Model.UseRegister(40247, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)0.1)]
		public BraleRio.Model.UnitConversion.Types.CompressorDecimal FaultLimit_PressureRatio
		{
			get
			{
				return faultLimitPressureRatio;
			}
			set
			{
				faultLimitPressureRatio = value;
			}
		}

		/// <summary>
		/// Written at Factory. FaultLimit_ThreePhaseCurrent_Max at 40401 uses the same Current type
		/// and Scale but is written at End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(40248, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Current FaultLimit_ThreePhaseCurrent
		{
			get
			{
				return faultLimitThreePhaseCurrent;
			}
			set
			{
				faultLimitThreePhaseCurrent = value;
			}
		}

		/// <summary>
		/// Registers 40261 to 40263 hold the lock-out count, limit and time period. The count has
		/// the BitField type and no WriteRestrictionLevel, while the limit and period are written
		/// at Factory.
		/// </summary>
		[BraleRio.Model.UseRegister(40261, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, RegisterType = BraleRio.Model.SpecialRegisterType.BitField, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorUShort FaultLockOut_Count
		{
			get
			{
				return faultLockOutCount;
			}
			set
			{
				faultLockOutCount = value;
			}
		}

		[BraleRio.Model.UseRegister(40262, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, MainRegister = true)]
		public BraleRio.Model.UnitConversion.Types.CompressorUShort FaultLockOut_Limit
		{
			get
			{
				return faultLockOutLimit;
			}
			set
			{
				faultLockOutLimit = value;
			}
		}

		/// <summary>
		/// Scale 10 makes this the only CompressorTimeSpan with a Scale other than 1. The two
		/// start-up timers set 1, and the low suction timers set none.
		/// </summary>
		[BraleRio.Model.UseRegister(40263, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Factory, Name = "TotalSeconds", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)10)]
		public BraleRio.Model.UnitConversion.Types.CompressorTimeSpan FaultLockOut_TimePeriod
		{
			get
			{
				return faultLockOutTimePeriod;
			}
			set
			{
				faultLockOutTimePeriod = value;
			}
		}

		/// <summary>
		/// Registers 40401 to 40403 hold the three-phase current maximum, the discharge pressure
		/// maximum and the suction pressure minimum. Each is read and written at End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(40401, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Current FaultLimit_ThreePhaseCurrent_Max
		{
			get
			{
				return faultLimitThreePhaseCurrentMax;
			}
			set
			{
				faultLimitThreePhaseCurrentMax = value;
			}
		}

		[BraleRio.Model.UseRegister(40402, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("WriteAbsolute", false)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Pressure FaultLimit_DischargePressure_Max
		{
			get
			{
				return faultLimitDischargePressureMax;
			}
			set
			{
				faultLimitDischargePressureMax = value;
			}
		}

		[BraleRio.Model.UseRegister(40403, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("WriteAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Pressure FaultLimit_SuctionPressure_Min
		{
			get
			{
				return faultLimitSuctionPressureMin;
			}
			set
			{
				faultLimitSuctionPressureMin = value;
			}
		}

		/// <summary>
		/// Main register 41978 comes with register 41898 named VariableScale and Scale 1000.
		/// FaultLimit_BackEMFCoefficient also attaches 41898 as VariableScale but sets no Scale
		/// pair.
		/// </summary>
		[BraleRio.Model.UseRegister(41978, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.UseRegister(41898, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, Name = "VariableScale", WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User)]
		[BraleRio.Model.SetProperty("Scale", (float)1000)]
		public BraleRio.Model.UnitConversion.Types.VoltageDCFixed FaultLimit_SCRRippleVoltage
		{
			get
			{
				return faultLimitScrRippleVoltage;
			}
			set
			{
				faultLimitScrRippleVoltage = value;
			}
		}

		/// <summary>
		/// 42004 and 42005 hold the alarm and fault motor current limits as CurrentSquared values.
		/// Both carry Scale 303 and VariableScale register 41899, which they share with the earth
		/// leakage limit at 40444.
		/// </summary>
		[BraleRio.Model.UseRegister(42004, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.UseRegister(41899, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, Name = "VariableScale", WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User)]
		[BraleRio.Model.SetProperty("Scale", (float)303)]
		public BraleRio.Model.UnitConversion.Types.CurrentSquared AlarmLimit_MotorCurrent
		{
			get
			{
				return alarmLimitMotorCurrent;
			}
			set
			{
				alarmLimitMotorCurrent = value;
			}
		}

		[BraleRio.Model.UseRegister(42005, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.UseRegister(41899, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, Name = "VariableScale", WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User)]
		[BraleRio.Model.SetProperty("Scale", (float)303)]
		public BraleRio.Model.UnitConversion.Types.CurrentSquared FaultLimit_MotorCurrent
		{
			get
			{
				return faultLimitMotorCurrent;
			}
			set
			{
				faultLimitMotorCurrent = value;
			}
		}

		/// <summary>
		/// Scale 0.015625 is exactly 1/64, a power of two, so the float literal holds it without
		/// rounding. No VariableScale register is attached here.
		/// </summary>
		[BraleRio.Model.UseRegister(42015, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)0.015625)]
		public BraleRio.Model.UnitConversion.Types.Power FaultLimit_MotorPower
		{
			get
			{
				return faultLimitMotorPower;
			}
			set
			{
				faultLimitMotorPower = value;
			}
		}

		/// <summary>
		/// Its only pairing is register 41898 named VariableScale, shared with
		/// FaultLimit_SCRRippleVoltage. No SetProperty pairs are set.
		/// </summary>
		[BraleRio.Model.UseRegister(42021, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.UseRegister(41898, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, Name = "VariableScale", WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User)]
		public BraleRio.Model.UnitConversion.Types.BackEMFLimit FaultLimit_BackEMFCoefficient
		{
			get
			{
				return faultLimitBackEmfCoefficient;
			}
			set
			{
				faultLimitBackEmfCoefficient = value;
			}
		}

		/// <summary>
		/// 42041 and 42042 hold the running SCR temperature alarm and fault limits, and both are
		/// read at Commissioning. The alarm is also written at Commissioning, the fault at
		/// End_User. Their start-up counterparts are 40435 and 40434.
		/// </summary>
		[BraleRio.Model.UseRegister(42041, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Temperature AlarmLimit_SCRTemperature
		{
			get
			{
				return alarmLimitScrTemperature;
			}
			set
			{
				alarmLimitScrTemperature = value;
			}
		}

		[BraleRio.Model.UseRegister(42042, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_SCRTemperature
		{
			get
			{
				return faultLimitScrTemperature;
			}
			set
			{
				faultLimitScrTemperature = value;
			}
		}

		/// <summary>
		/// The start-up SCR fault limit: base 40432 plus 2. It is read at Commissioning, while its
		/// timer at 40432 is read at Service. Both are written at End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(40434, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, ShowFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_SCRTemperatureStartUp
		{
			get
			{
				return faultLimitScrTemperatureStartUp;
			}
			set
			{
				faultLimitScrTemperatureStartUp = value;
			}
		}

		/// <summary>
		/// The base register of the SCR start-up group. It has Scale 1 and is named TotalSeconds,
		/// like the inverter start-up timer at 40436.
		/// </summary>
		[BraleRio.Model.UseRegister(40432, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, ShowFromFWVersionString = "4.0.0", Name = "TotalSeconds", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.CompressorTimeSpan Timer_SCRTemperatureStartUp
		{
			get
			{
				return timerScrTemperatureStartUp;
			}
			set
			{
				timerScrTemperatureStartUp = value;
			}
		}

		/// <summary>
		/// The start-up inverter fault limit: base 40436 plus 2. Like the SCR one at 40434, it is
		/// read at Commissioning and written at End_User.
		/// </summary>
		[BraleRio.Model.UseRegister(40438, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Commissioning, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, ShowFromFWVersionString = "4.0.0", MainRegister = true)]
		[BraleRio.Model.SetProperty("InputIsAbsolute", false)]
		[BraleRio.Model.SetProperty("InputIsMetric", true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.Temperature FaultLimit_InverterTemperatureStartUp
		{
			get
			{
				return faultLimitInverterTemperatureStartUp;
			}
			set
			{
				faultLimitInverterTemperatureStartUp = value;
			}
		}

		/// <summary>
		/// The base register of the inverter start-up group, with the same levels, Name and Scale
		/// as the SCR timer at 40432.
		/// </summary>
		[BraleRio.Model.UseRegister(40436, ReadRestrictionLevel = BraleRio.Model.RestrictionLevel.Service, WriteRestrictionLevel = BraleRio.Model.RestrictionLevel.End_User, ShowFromFWVersionString = "4.0.0", Name = "TotalSeconds", MainRegister = true)]
		[BraleRio.Model.SetProperty("Scale", (float)1)]
		public BraleRio.Model.UnitConversion.Types.CompressorTimeSpan Timer_InverterTemperatureStartUp
		{
			get
			{
				return timerInverterTemperatureStartUp;
			}
			set
			{
				timerInverterTemperatureStartUp = value;
			}
		}
	}
}
