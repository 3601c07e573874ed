/*
 * Maps drive-enable counts, standby and runtime totals, and per-cause fault counts onto numbered
 * registers through UseRegister attributes. SetProperty attributes preset named options on some of
 * those values. Each property is a plain get/set over its own backing field. The class itself does
 * no register I/O and no restriction checks; the attributes and the register list given to the
 * base constructor carry that information. Each reset flag shares its main register with the
 * counter or total it sits beside.
 */
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;
using System;
using System.Collections.Generic;
namespace BraleRio.Compressors
{
	public class CompressorHistory : CompressorModelBase
	{
		/// <summary>
		/// Each field below backs one property and holds whatever that property's setter last
		/// stored. No setter validates, converts or raises a notification.
		/// </summary>
		private CompressorEventLogEntry _EventLog;

		private CompressorFaultLogEntry _FaultLog;

		private CompressorBool _ResetCountDriveEnabled;

		/// <summary>
		/// Backs Count_DriveEnabled, not a property of its own name, so a search by property name
		/// will not reach it.
		/// </summary>
		private CompressorUShort _NumberOfDriveEnables;

		private CompressorBool _ResetRuntimeCounters;

		private CompressorTimeSpan _TotalStandbyTime;

		private CompressorTimeSpan _TotalRuntime;

		private CompressorBool _FaultCountReset;

		private CompressorUShort _FaultCount_FRBearingDisplacement;

		private CompressorUShort _FaultCount_FRBearingStaticLoad;

		private CompressorUShort _FaultCount_AxBearingDisplacement;

		private CompressorUShort _FaultCount_AxBearingStaticLoad;

		private CompressorUShort _FaultCount_BackplaneTemperature;

		private CompressorUShort _FaultCount_MotorCurrent;

		private CompressorUShort _FaultCount_LowBackEMF;

		private CompressorUShort _FaultCount_GeneratorMode;

		private CompressorUShort _FaultCount_SCRTemperature;

		private CompressorUShort _FaultCount_DischargePressure;

		private CompressorUShort _FaultCount_SuctionPressure;

		private CompressorUShort _FaultCount_DischargeTemperature;

		private CompressorUShort _FaultCount_3PhaseCurrent;

		private CompressorUShort _FaultCount_3PhasePower;

		private CompressorUShort _FaultCount_SoftStartOverVoltage;

		/// <summary>
		/// Unlike the properties further down, it carries no UseRegister attribute. Its setter is
		/// protected, so only this class or a subclass can replace the entry.
		/// </summary>
		public CompressorEventLogEntry EventLog
		{
			get
			{
				return _EventLog;
			}
			protected set
			{
				_EventLog = value;
			}
		}

		/// <summary>
		/// Same pattern as EventLog: no register mapping and a protected setter.
		/// </summary>
		public CompressorFaultLogEntry FaultLog
		{
			get
			{
				return _FaultLog;
			}
			protected set
			{
				_FaultLog = value;
			}
		}

		/// <summary>
		/// Shares main register 40499 with Count_DriveEnabled. This is the reset side, preset with
		/// Mask 0 and RetainUnmaskedValues false. Reading it needs the Service level and writing it
		/// needs Master.
		/// </summary>
		[UseRegister(40499, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Service, WriteRestrictionLevel = RestrictionLevel.Master, RegisterType = SpecialRegisterType.FilterMaskRegister)]
		[SetProperty("Mask", (ushort)0)]
		[SetProperty("RetainUnmaskedValues", false)]
		public CompressorBool Reset_Count_DriveEnabled
		{
			get
			{
				return _ResetCountDriveEnabled;
			}
			set
			{
				_ResetCountDriveEnabled = value;
			}
		}

		/// <summary>
		/// Has the same register, main flag, restriction levels and register type as
		/// Reset_Count_DriveEnabled. The two differ only in value type and in that this one has no
		/// SetProperty presets.
		/// </summary>
		[UseRegister(40499, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Service, WriteRestrictionLevel = RestrictionLevel.Master, RegisterType = SpecialRegisterType.FilterMaskRegister)]
		public CompressorUShort Count_DriveEnabled
		{
			get
			{
				return _NumberOfDriveEnables;
			}
			set
			{
				_NumberOfDriveEnables = value;
			}
		}

		/// <summary>
		/// Reuses 40196, the main Hours register of TotalStandbyTime. Its Mask of 65535 sets all
		/// sixteen bits of a ushort, and unlike the drive-count reset it has no
		/// RetainUnmaskedValues preset.
		/// </summary>
		[UseRegister(40196, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Service, WriteRestrictionLevel = RestrictionLevel.Master, RegisterType = SpecialRegisterType.FilterMaskRegister)]
		[SetProperty("Mask", (ushort)65535)]
		public CompressorBool Reset_RuntimeCounters
		{
			get
			{
				return _ResetRuntimeCounters;
			}
			set
			{
				_ResetRuntimeCounters = value;
			}
		}

		/// <summary>
		/// Built from four registers: 40196 (Hours) is the main one, 40197 holds MinSec, and 42044
		/// and 42045 are named Version and Revision. Only the first two carry the Service read
		/// restriction and the FilterMaskRegister type. DisplayHoursOnly and HideEmptyValue are
		/// both preset to true.
		/// </summary>
		[UseRegister(40196, MainRegister = true, Name = "Hours", ReadRestrictionLevel = RestrictionLevel.Service, RegisterType = SpecialRegisterType.FilterMaskRegister)]
		[UseRegister(40197, Name = "MinSec", ReadRestrictionLevel = RestrictionLevel.Service, RegisterType = SpecialRegisterType.FilterMaskRegister)]
		[UseRegister(42044, Name = "Version")]
		[UseRegister(42045, Name = "Revision")]
		[SetProperty("HideEmptyValue", true)]
		[SetProperty("DisplayHoursOnly", true)]
		public CompressorTimeSpan TotalStandbyTime
		{
			get
			{
				return _TotalStandbyTime;
			}
			set
			{
				_TotalStandbyTime = value;
			}
		}

		/// <summary>
		/// Built the same way as TotalStandbyTime, but from 40212 (Hours, main) and 40213 (MinSec),
		/// and it shares the same Version and Revision registers. The attributes are listed in a
		/// different order, with MainRegister and Name marking each role.
		/// </summary>
		[UseRegister(40213, Name = "MinSec", ReadRestrictionLevel = RestrictionLevel.Service, RegisterType = SpecialRegisterType.FilterMaskRegister)]
		[UseRegister(40212, MainRegister = true, Name = "Hours", ReadRestrictionLevel = RestrictionLevel.Service, RegisterType = SpecialRegisterType.FilterMaskRegister)]
		[UseRegister(42045, Name = "Revision")]
		[UseRegister(42044, Name = "Version")]
		[SetProperty("DisplayHoursOnly", true)]
		[SetProperty("HideEmptyValue", true)]
		public CompressorTimeSpan TotalRuntime
		{
			get
			{
				return _TotalRuntime;
			}
			set
			{
				_TotalRuntime = value;
			}
		}

		/// <summary>
		/// Shares 40180 with FaultCount_FRBearingDisplacement, mirroring the drive-count pair. The
		/// reset flag has Mask 65535, both need Factory to read and Master to write, and both use
		/// FaultCountRegister rather than FilterMaskRegister.
		/// </summary>
		[UseRegister(40180, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, WriteRestrictionLevel = RestrictionLevel.Master, RegisterType = SpecialRegisterType.FaultCountRegister)]
		[SetProperty("Mask", (ushort)65535)]
		public CompressorBool FaultCount_Reset
		{
			get
			{
				return _FaultCountReset;
			}
			set
			{
				_FaultCountReset = value;
			}
		}

		/// <summary>
		/// This is the counter side of the shared 40180 pair. It is the only fault counter that
		/// also carries the Master write level.
		/// </summary>
		[UseRegister(40180, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, WriteRestrictionLevel = RestrictionLevel.Master, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_FRBearingDisplacement
		{
			get
			{
				return _FaultCount_FRBearingDisplacement;
			}
			set
			{
				_FaultCount_FRBearingDisplacement = value;
			}
		}

		/// <summary>
		/// From here on, each counter has its own main register with only a Factory read
		/// restriction and no WriteRestrictionLevel.
		/// </summary>
		[UseRegister(40181, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_FRBearingStaticLoad
		{
			get
			{
				return _FaultCount_FRBearingStaticLoad;
			}
			set
			{
				_FaultCount_FRBearingStaticLoad = value;
			}
		}

		[UseRegister(40182, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_AxBearingDisplacement
		{
			get
			{
				return _FaultCount_AxBearingDisplacement;
			}
			set
			{
				_FaultCount_AxBearingDisplacement = value;
			}
		}

		[UseRegister(40183, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_AxBearingStaticLoad
		{
			get
			{
				return _FaultCount_AxBearingStaticLoad;
			}
			set
			{
				_FaultCount_AxBearingStaticLoad = value;
			}
		}

		/// <summary>
		/// Numbering jumps from 40183 to 40185; no property in this class maps 40184.
		/// </summary>
		[UseRegister(40185, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_BackplaneTemperature
		{
			get
			{
				return _FaultCount_BackplaneTemperature;
			}
			set
			{
				_FaultCount_BackplaneTemperature = value;
			}
		}

		[UseRegister(40186, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_MotorCurrent
		{
			get
			{
				return _FaultCount_MotorCurrent;
			}
			set
			{
				_FaultCount_MotorCurrent = value;
			}
		}

		[UseRegister(40187, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_LowBackEMF
		{
			get
			{
				return _FaultCount_LowBackEMF;
			}
			set
			{
				_FaultCount_LowBackEMF = value;
			}
		}

		[UseRegister(40188, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_GeneratorMode
		{
			get
			{
				return _FaultCount_GeneratorMode;
			}
			set
			{
				_FaultCount_GeneratorMode = value;
			}
		}

		[UseRegister(40189, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_SCRTemperature
		{
			get
			{
				return _FaultCount_SCRTemperature;
			}
			set
			{
				_FaultCount_SCRTemperature = value;
			}
		}

		[UseRegister(40190, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_DischargePressure
		{
			get
			{
				return _FaultCount_DischargePressure;
			}
			set
			{
				_FaultCount_DischargePressure = value;
			}
		}

		[UseRegister(40191, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_SuctionPressure
		{
			get
			{
				return _FaultCount_SuctionPressure;
			}
			set
			{
				_FaultCount_SuctionPressure = value;
			}
		}

		[UseRegister(40192, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_DischargeTemperature
		{
			get
			{
				return _FaultCount_DischargeTemperature;
			}
			set
			{
				_FaultCount_DischargeTemperature = value;
			}
		}

		[UseRegister(40193, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_3PhaseCurrent
		{
			get
			{
				return _FaultCount_3PhaseCurrent;
			}
			set
			{
				_FaultCount_3PhaseCurrent = value;
			}
		}

		[UseRegister(40194, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_3PhasePower
		{
			get
			{
				return _FaultCount_3PhasePower;
			}
			set
			{
				_FaultCount_3PhasePower = value;
			}
		}

		/// <summary>
		/// This is the last fault counter. The next register, 40196, belongs to
		/// Reset_RuntimeCounters and the Hours part of TotalStandbyTime.
		/// </summary>
		[UseRegister(40195, MainRegister = true, ReadRestrictionLevel = RestrictionLevel.Factory, RegisterType = SpecialRegisterType.FaultCountRegister)]
		public CompressorUShort FaultCount_SoftStartOverVoltage
		{
			get
			{
				return _FaultCount_SoftStartOverVoltage;
			}
			set
			{
				_FaultCount_SoftStartOverVoltage = value;
			}
		}

		/// <summary>
		/// The register list goes straight to the base class, which resolves the
		/// attributed properties against it.
		/// </summary>
		public CompressorHistory(List<Register> registers)
			: base(registers)
		{
		}
	}
}
