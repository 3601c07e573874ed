/*
 * Declares the sensor, fault, alarm and status readings of the compressor control model as
 * auto-implemented properties with no logic of their own; the attributes on each property carry
 * everything that ties a value to the device. Each property names a main register number, read and
 * write access levels, and an optional first firmware version, plus settings such as Mask, Modes
 * or Scale. Several groups share one 16-bit register: a StatusReadout with a Modes list covers the
 * whole word, while CompressorBool properties marked UseMask each pick out one bit through their
 * Mask. PressureRatio and ControlStatus each list several registers at once.
 */
namespace BraleRio.Compressors
{
    using System;
    using BraleRio.Model;
    using UnitConversion = BraleRio.Model.UnitConversion;
    
    
    /// <summary>
    /// Bralerio model.
    /// </summary>
    public partial class CompressorControl : CompressorModelBase
    {
        
        /// <summary>
        /// The auto-implemented property FaultMask_Sensor.
        /// </summary>
        [SetProperty("Mask", ((ushort)(512)))]
        [UseRegister(40167, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.CompressorBool FaultMask_Sensor {
            // Mask 512 is 0x0200, bit 9 of register 40167. The seven CompressorBool properties on
            // 40167, this one included, take masks 512, 1024, 2048 and so on up to 32768, doubling
            // each time. Together they cover bits 9 to 15 with no two sharing a bit. All of them
            // are readable and writable at Normal level and are shown from firmware 4.0.0.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_SCRTemperature.
        /// </summary>
        [UseRegister(40167, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(1024)))]
        public UnitConversion.Types.CompressorBool FaultMask_SCRTemperature {
            // Mask 1024 is 0x0400, bit 10 of 40167. Changing it to a mask already used on 40167
            // would make two properties report the same bit.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_Lockout.
        /// </summary>
        [SetProperty("Mask", ((ushort)(2048)))]
        [UseRegister(40167, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.CompressorBool FaultMask_Lockout {
            // Mask 2048 is 0x0800, bit 11 of 40167.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_WindingTemperature.
        /// </summary>
        [UseRegister(40167, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(4096)))]
        public UnitConversion.Types.CompressorBool FaultMask_WindingTemperature {
            // Mask 4096 is 0x1000, bit 12 of 40167.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_Superheat.
        /// </summary>
        [UseRegister(40167, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(8192)))]
        public UnitConversion.Types.CompressorBool FaultMask_Superheat {
            // Mask 8192 is 0x2000, bit 13 of 40167.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_EarthLeakageCurrent.
        /// </summary>
        [UseRegister(40167, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(16384)))]
        public UnitConversion.Types.CompressorBool FaultMask_EarthLeakageCurrent {
            // Mask 16384 is 0x4000, bit 14 of 40167.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_SoftStartTemperature.
        /// </summary>
        [UseRegister(40167, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(32768)))]
        public UnitConversion.Types.CompressorBool FaultMask_SoftStartTemperature {
            // Mask 32768 is 0x8000, the top bit of a ushort. Doubling it once more would not fit,
            // because the constant cast (ushort)(65536) does not compile.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultFlags2.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Modes", "\\Fault_None/|\\Fault_InverterTemperatureSensor/|\\Fault_CavityTemperatureSensor/|\\Fault" +
            "_SuctionTemperatureSensor/|\\Fault_DischargeTemperatureSensor/|\\Fault_SuctionPressureSensor/|" +
            "\\Fault_DischargePressureSensor/|\\Fault_InvalidBearingCalibration/|\\Fault_InverterCo" +
            "olingStability/|\\Fault_MotorCoolingStability/|\\Fault_SoftStartTemperatureSensor/|\\" +
            "Unknown_0x0400/|\\Unknown_0x0800/|\\Unknown_0x1000/|\\Unknown_0x2000/|\\Unknown_0x4000/" +
            "|\\Unknown_0x8000/")]
        public UnitConversion.Types.StatusReadout FaultFlags2 {
            // Covers the whole of register 40288. The register is given only a read level
            // (Minimum) and no write level. The Modes list works by position. The first entry
            // stands for no bits set, and entry n stands for bit value 2^(n-1), as the
            // Unknown_0x0400 to Unknown_0x8000 labels at positions 11 to 16 confirm. For example,
            // a word of 0x0012 has bits 0x0002 and 0x0010 set, which are entries 2 and 5:
            // Fault_CavityTemperatureSensor and Fault_SuctionPressureSensor.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_InverterTemperatureSensor.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.CompressorBool Fault_InverterTemperatureSensor {
            // Sits first in the FaultFlags2 Modes list, at bit value 0x0001. This property carries
            // no Mask setting of its own, unlike the other UseMask properties on 40288.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_CavityTemperatureSensor.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(2)))]
        public UnitConversion.Types.CompressorBool Fault_CavityTemperatureSensor {
            // Mask 2 is 0x0002, the second entry after Fault_None in the FaultFlags2 Modes list.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_SuctionTemperatureSensor.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(4)))]
        public UnitConversion.Types.CompressorBool Fault_SuctionTemperatureSensor {
            // Mask 4 is 0x0004, matching the third entry after Fault_None.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_DischargeTemperatureSensor.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(8)))]
        public UnitConversion.Types.CompressorBool Fault_DischargeTemperatureSensor {
            // Mask 8 is 0x0008, matching the fourth entry after Fault_None.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_SuctionPressureSensor.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(16)))]
        public UnitConversion.Types.CompressorBool Fault_SuctionPressureSensor {
            // Mask 16 is 0x0010, matching the fifth entry after Fault_None.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_DischargePressureSensor.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(32)))]
        public UnitConversion.Types.CompressorBool Fault_DischargePressureSensor {
            // Mask 32 is 0x0020. It is the last bit on 40288 shown from firmware 4.0.0; the bits
            // above it start at 4.1.0.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_InvalidBearingCalibration.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(64)))]
        public UnitConversion.Types.CompressorBool Fault_InvalidBearingCalibration {
            // Mask 64 is 0x0040. This flag is shown from firmware 4.1.0 even though the register
            // and its lower bits appear from 4.0.0.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_InverterCoolingStability.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(128)))]
        public UnitConversion.Types.CompressorBool Fault_InverterCoolingStability {
            // Mask 128 is 0x0080, shown from firmware 4.1.0.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_MotorCoolingStability.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(256)))]
        public UnitConversion.Types.CompressorBool Fault_MotorCoolingStability {
            // Mask 256 is 0x0100, shown from firmware 4.1.0.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Fault_SoftStartTemperatureSensor.
        /// </summary>
        [UseRegister(40288, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(512)))]
        public UnitConversion.Types.CompressorBool Fault_SoftStartTemperatureSensor {
            // Mask 512 is 0x0200, the highest named bit of 40288. Positions 0x0400 to 0x8000 carry
            // only Unknown labels in the Modes list.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property AlarmFlags2.
        /// </summary>
        [SetProperty("Modes", "\\Alarm_None/|\\Unknown_0x0001/|\\Unknown_0x0002/|\\Unknown_0x0004/|\\Unknown_0x0008/|\\" +
            "Unknown_0x0010/|\\Unknown_0x0020/|\\Unknown_0x0040/|\\Alarm_InverterCoolingStability/|" +
            "\\Alarm_MotorCoolingStability/|\\Unknown_0x0200/|\\Unknown_0x0400/|\\Unknown_0x0800/|\\" +
            "Unknown_0x1000/|\\Unknown_0x2000/|\\Unknown_0x4000/|\\Unknown_0x8000/")]
        [UseRegister(40290, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.StatusReadout AlarmFlags2 {
            // Covers the whole of register 40290, read at Minimum level. Unlike the other flag
            // registers here it carries no ShowFromFWVersionString, while its three UseMask
            // properties appear from firmware 4.1.0. By position, its Modes list gives names only
            // to 0x0080 and 0x0100; every other bit position carries an Unknown label.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Alarm_InvalidBearingCalibration.
        /// </summary>
        [UseRegister(40290, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(64)))]
        public UnitConversion.Types.CompressorBool Alarm_InvalidBearingCalibration {
            // Mask 64 is 0x0040, the same mask as Fault_InvalidBearingCalibration on 40288 and
            // FaultMask_InvalidBearingCalibration on 40289.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Alarm_InverterCoolingStability.
        /// </summary>
        [SetProperty("Mask", ((ushort)(128)))]
        [UseRegister(40290, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.1.0")]
        public UnitConversion.Types.CompressorBool Alarm_InverterCoolingStability {
            // Mask 128 is 0x0080, named Alarm_InverterCoolingStability in the AlarmFlags2 Modes
            // list.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property Alarm_MotorCoolingStability.
        /// </summary>
        [UseRegister(40290, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.UseMask, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(256)))]
        public UnitConversion.Types.CompressorBool Alarm_MotorCoolingStability {
            // Mask 256 is 0x0100, named Alarm_MotorCoolingStability in the AlarmFlags2 Modes list.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMaskFlags2.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Modes", "\\FaultMask_None/|\\FaultMask_InverterTemperatureSensor/|\\FaultMask_CavityTempe" +
            "ratureSensor/|\\FaultMask_SuctionTemperatureSensor/|\\FaultMask_DischargeTemperature" +
            "Sensor/|\\FaultMask_SuctionPressureSensor/|\\FaultMask_DischargePressureSensor/|\\Unkno" +
            "wn_0x0040/|\\Unknown_0x0080/|\\Unknown_0x0100/|\\Unknown_0x0200/|\\Unknown_0x0400/|\\Unk" +
            "nown_0x0800/|\\Unknown_0x1000/|\\Unknown_0x2000/|\\Unknown_0x4000/|\\Unknown_0x8000/")]
        public UnitConversion.Types.StatusReadout FaultMaskFlags2 {
            // Covers the whole of register 40289. Unlike the read-only 40288, this register is
            // readable and writable at Normal level. Each FaultMask_ property on it uses the same
            // mask as the Fault_ property of the same suffix on 40288, from 2 for the cavity
            // sensor up to 512 for the soft-start sensor. Its Modes list names bits 0x0001 to
            // 0x0020 and labels the positions from 0x0040 up as Unknown.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_InverterTemperatureSensor.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.CompressorBool FaultMask_InverterTemperatureSensor {
            // Placed at bit value 0x0001 by the FaultMaskFlags2 Modes list. Like
            // Fault_InverterTemperatureSensor, it sets no Mask of its own.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_CavityTemperatureSensor.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(2)))]
        public UnitConversion.Types.CompressorBool FaultMask_CavityTemperatureSensor {
            // Mask 2 is 0x0002, the same bit as Fault_CavityTemperatureSensor on 40288.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_SuctionTemperatureSensor.
        /// </summary>
        [SetProperty("Mask", ((ushort)(4)))]
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.CompressorBool FaultMask_SuctionTemperatureSensor {
            // Mask 4 is 0x0004, paired with Fault_SuctionTemperatureSensor.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_DischargeTemperatureSensor.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        [SetProperty("Mask", ((ushort)(8)))]
        public UnitConversion.Types.CompressorBool FaultMask_DischargeTemperatureSensor {
            // Mask 8 is 0x0008, paired with Fault_DischargeTemperatureSensor.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_SuctionPressureSensor.
        /// </summary>
        [SetProperty("Mask", ((ushort)(16)))]
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.CompressorBool FaultMask_SuctionPressureSensor {
            // Mask 16 is 0x0010, paired with Fault_SuctionPressureSensor.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_DischargePressureSensor.
        /// </summary>
        [SetProperty("Mask", ((ushort)(32)))]
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.CompressorBool FaultMask_DischargePressureSensor {
            // Mask 32 is 0x0020, the last FaultMask bit on 40289 shown from firmware 4.0.0.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_InvalidBearingCalibration.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(64)))]
        public UnitConversion.Types.CompressorBool FaultMask_InvalidBearingCalibration {
            // Mask 64 is 0x0040, shown from firmware 4.1.0 and paired with
            // Fault_InvalidBearingCalibration.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_InverterCoolingStability.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(128)))]
        public UnitConversion.Types.CompressorBool FaultMask_InverterCoolingStability {
            // Mask 128 is 0x0080, shown from firmware 4.1.0 and paired with
            // Fault_InverterCoolingStability.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_MotorCoolingStability.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(256)))]
        public UnitConversion.Types.CompressorBool FaultMask_MotorCoolingStability {
            // Mask 256 is 0x0100, shown from firmware 4.1.0 and paired with
            // Fault_MotorCoolingStability.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property FaultMask_SoftStartTemperatureSensor.
        /// </summary>
        [UseRegister(40289, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Normal, WriteRestrictionLevel=RestrictionLevel.Normal, ShowFromFWVersionString="4.1.0")]
        [SetProperty("Mask", ((ushort)(512)))]
        public UnitConversion.Types.CompressorBool FaultMask_SoftStartTemperatureSensor {
            // Mask 512 is 0x0200, shown from firmware 4.1.0 and paired with
            // Fault_SoftStartTemperatureSensor.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property ControlStatus.
        /// </summary>
        [SetProperty("Mask", ((ushort)(65504)))]
        [UseRegister(42045, Name="Revision")]
        [SetProperty("ChangeVersionMajor", ((ushort)(4)))]
        [SetProperty("PickPrimaryOnEqual", false)]
        [UseRegister(40029, MainRegister=true, WriteRestrictionLevel=RestrictionLevel.LocalUser, RegisterType=SpecialRegisterType.Normal, ReadWriteDifferent=true)]
        [UseRegister(42044, Name="Version")]
        [SetProperty("ChangeVersionMinor", ((ushort)(3)))]
        [SetProperty("ChangeVersionRevision", ((ushort)(0)))]
        [SetProperty("Scale", 5f)]
        [SetProperty("PrimaryModes", "\\SysStatus_Invalid/|\\SysStatus_Lockout/|\\SysStatus_Resetting/|\\SysStatus_RampU" +
            "p/|\\SysStatus_PartVane/|\\SysStatus_Normal/|\\SysStatus_MaxCapacity/|\\SysStatus_MinIG" +
            "VPosition/|\\SysStatus_WaitingForInterlock/|\\SysStatus_WaitingForFaultReset/|\\SysSta" +
            "tus_WaitingForCooldown/|\\SysStatus_Idle/")]
        [SetProperty("SecondaryModes", "\\SysStatus_Invalid/|\\SysStatus_Lockout/|\\SysStatus_Resetting/|\\SysStatus_RampU" +
            "p/|\\SysStatus_PartVane/|\\SysStatus_Normal/|\\SysStatus_MaxCapacity/|\\SysStatus_MinCa" +
            "pacity/|\\SysStatus_WaitingForInterlock/|\\SysStatus_WaitingForFaultReset/|\\SysStatus_" +
            "WaitingForCooldown/|\\SysStatus_Idle/")]
        public UnitConversion.Types.VersionSpecificStatusReadout ControlStatus {
            // Reads main register 40029, which is writable from LocalUser level and flagged
            // ReadWriteDifferent, and sets no read level. Mask 65504 is 0xFFE0, which clears the
            // low five bits; a raw word 0x00A7 masked becomes 0x00A0. Scale is set to 5 as a
            // float. PrimaryModes and SecondaryModes each hold twelve entries and differ only at
            // index 7: SysStatus_MinIGVPosition in the primary table and SysStatus_MinCapacity in
            // the secondary.
            get;
            // Beside the two mode tables sit registers 42044 (Version) and 42045 (Revision), a
            // change version of 4.3.0 split into Major 4, Minor 3 and Revision 0, and
            // PickPrimaryOnEqual set to false. Adding a mode to one table and not the other would
            // break the one-to-one match of their entries.
            set;
        }
        
        /// <summary>
        /// The auto-implemented property SuctionPressure.
        /// </summary>
        [UseRegister(40031, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Pressure SuctionPressure {
            // Register 40031 is also listed by PressureRatio under the name SuctionPressure.
            // Changing the number here without changing it there would leave the two readings on
            // different registers.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property LiquidLevel1.
        /// </summary>
        [UseRegister(40328, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Percentage LiquidLevel1 {
            // Reads register 40328 as a Percentage. LiquidLevel2 takes the next register, 40329.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property LiquidLevel2.
        /// </summary>
        [UseRegister(40329, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Percentage LiquidLevel2 {
            // Reads register 40329, directly after LiquidLevel1.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property PressureRatio.
        /// </summary>
        [UseRegister(40062, Name="EXV1ControlMode", ReadRestrictionLevel=RestrictionLevel.Minimum, WriteRestrictionLevel=RestrictionLevel.LocalUser, RegisterType=SpecialRegisterType.UseMask)]
        [UseRegister(40071, Name="EXV2ControlMode", ReadRestrictionLevel=RestrictionLevel.Minimum, WriteRestrictionLevel=RestrictionLevel.LocalUser, RegisterType=SpecialRegisterType.UseMask)]
        [UseRegister(40397, MainRegister=true, Name="DirectReadout", RegisterType=SpecialRegisterType.Normal)]
        [UseRegister(40033, Name="DischargePressure", ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        [UseRegister(40048, Name="SparePressure", ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        [UseRegister(40031, Name="SuctionPressure", ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        [SetProperty("Scale", 0.01f)]
        public UnitConversion.Types.LegacyPressureRatio PressureRatio {
            // Main register 40397 is named DirectReadout. This property also lists the
            // SuctionPressure (40031), DischargePressure (40033) and SparePressure (40048)
            // registers, which are the same numbers used by the three pressure properties of this
            // class. Two more registers, 40062 (EXV1ControlMode) and 40071 (EXV2ControlMode), are
            // marked UseMask; both are readable at Minimum level and writable from LocalUser
            // level.
            get;
            // Scale 0.01 gives two decimal places: a raw count of 250 times 0.01 is 2.50. Every
            // register number here must stay in step with the property that owns the same
            // register.
            set;
        }
        
        /// <summary>
        /// The auto-implemented property DischargePressure.
        /// </summary>
        [UseRegister(40033, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Pressure DischargePressure {
            // Register 40033 is shared with the DischargePressure entry of PressureRatio.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property SuctionTemperature_Unfiltered.
        /// </summary>
        [UseRegister(40396, MainRegister=true, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature SuctionTemperature_Unfiltered {
            // Register 40396 sits next to PressureRatio's DirectReadout at 40397. Unlike
            // SuctionTemperature on 40034, it sets no ReadRestrictionLevel.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property SuctionTemperature.
        /// </summary>
        [UseRegister(40034, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature SuctionTemperature {
            // Starts the run of registers 40034 to 40049, which step by one through the
            // temperatures, voltage, interlock and spare inputs declared below.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property SCRTemperature.
        /// </summary>
        [UseRegister(40035, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature SCRTemperature {
            // Register 40035, between SuctionTemperature and DischargeTemperature in the run.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property DischargeTemperature.
        /// </summary>
        [UseRegister(40036, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature DischargeTemperature {
            // Register 40036.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property CavityTemperature.
        /// </summary>
        [UseRegister(40037, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature CavityTemperature {
            // Register 40037.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property EnteringFluidTemperature.
        /// </summary>
        [UseRegister(40038, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature EnteringFluidTemperature {
            // Register 40038. The matching LeavingFluidTemperature is at 40046, not next to it.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property BMCTemperature.
        /// </summary>
        [UseRegister(40039, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature BMCTemperature {
            // Register 40039.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property BackplaneTemperature.
        /// </summary>
        [UseRegister(40040, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature BackplaneTemperature {
            // Register 40040.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property MotorRawThermal.
        /// </summary>
        [UseRegister(40041, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.CompressorUShort MotorRawThermal {
            // Register 40041 is typed CompressorUShort rather than Temperature, so its value comes
            // through as a plain unsigned count, not a temperature.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property RefrigerantTemperature.
        /// </summary>
        [UseRegister(40042, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature RefrigerantTemperature {
            // Register 40042.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property DC_DCTemperature.
        /// </summary>
        [UseRegister(40043, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.Temperature DC_DCTemperature {
            // Register 40043, shown only from firmware 4.0.0, as is PWMTemperature on 40044.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property PWMTemperature.
        /// </summary>
        [UseRegister(40044, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal, ShowFromFWVersionString="4.0.0")]
        public UnitConversion.Types.Temperature PWMTemperature {
            // Register 40044, shown from firmware 4.0.0.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property DC24Voltage.
        /// </summary>
        [UseRegister(40045, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.VoltageDC DC24Voltage {
            // Register 40045, read as a VoltageDC.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property CC_MinimumIGV.
        /// </summary>
        [UseRegister(40489, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        [UseRegister(42036, Name="Gain", ReadRestrictionLevel=RestrictionLevel.Minimum, WriteRestrictionLevel=RestrictionLevel.Maximum)]
        public UnitConversion.Types.IGVMinimum CC_MinimumIGV {
            // Main register 40489 lies outside the 40034–40049 run despite where it is declared.
            // It also lists register 42036 under the name Gain, which is readable at Minimum level
            // but writable only at Maximum level.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property LeavingFluidTemperature.
        /// </summary>
        [UseRegister(40046, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature LeavingFluidTemperature {
            // Register 40046, continuing the run after DC24Voltage.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property InterlockStatus.
        /// </summary>
        [SetProperty("Modes", "\\Open/|\\Closed/")]
        [UseRegister(40047, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.IndexedMode InterlockStatus {
            // Register 40047 is read as an IndexedMode. By position, index 0 is Open and index 1
            // is Closed.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property SparePressure.
        /// </summary>
        [UseRegister(40048, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Pressure SparePressure {
            // Register 40048 is shared with the SparePressure entry of PressureRatio.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property SpareTemperature.
        /// </summary>
        [UseRegister(40049, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal)]
        public UnitConversion.Types.Temperature SpareTemperature {
            // Register 40049, the last in the 40034–40049 run.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property InterStageMonitorEnable.
        /// </summary>
        [UseRegister(40312, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, WriteRestrictionLevel=RestrictionLevel.Normal, RegisterType=SpecialRegisterType.Normal, ShowFromFWVersionString="4.2.0")]
        public UnitConversion.Types.CompressorBool InterStageMonitorEnable {
            // Register 40312 is readable at Minimum level and writable at Normal level, shown from
            // firmware 4.2.0. InterstageTemperature (40313) and InterstagePressure (40314) appear
            // from the same version.
            get;
            set;
        }
        
        /// <summary>
        /// The auto-implemented property InterstagePressure.
        /// </summary>
        [UseRegister(40314, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal, ShowFromFWVersionString="4.2.0")]
        public UnitConversion.Types.Pressure InterstagePressure {
            // Register 40314 is declared before InterstageTemperature even though that property's
            // register, 40313, is lower.
            get;
            set;
        }

        /// <summary>
        /// The auto-implemented property InterstageTemperature.
        /// </summary>
        [UseRegister(40313, MainRegister=true, ReadRestrictionLevel=RestrictionLevel.Minimum, RegisterType=SpecialRegisterType.Normal, ShowFromFWVersionString="4.2.0")]
        public UnitConversion.Types.Temperature InterstageTemperature {
            // Register 40313, shown from firmware 4.2.0.
            get;
            set;
        }
    }
}
