/*
 * Describes a compressor's identification, clock, serial-port and configuration values as
 * register-backed properties. Each UseRegister attribute gives a register address, its read and
 * write restriction levels and its role for every register a value spans. SetProperty attributes
 * pass settings such as Mask, Modes, IndexOffset and Scale to the value object. The constructor
 * hands the register list to CompressorModelBase, and SetCompressorRTC is the only method that
 * writes through a connection itself. Several properties read the same registers: 40413 feeds
 * BearingMap, CompressorModel and RefrigerantType; 40410 to 40412 feed both part-number properties
 * and ConfigurationRevision; 42044 and 42045 feed CCVersion and CompressorModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraleRio.Model.UnitConversion.Types;
using BraleRio.Model;
using BraleRio.Remote;

namespace BraleRio.Compressors
{
    /// <summary>
    /// Apart from the clock write, every member is an attribute-annotated property over a private
    /// field, so changing an address or restriction level means editing an attribute, not code.
    /// </summary>
    public class CompressorIdentificationInfo : CompressorModelBase
    {
        /// <summary>
        /// Backing fields, read and replaced only through their properties; nothing else in this
        /// class assigns them.
        /// </summary>
        private CompressorBool allowSavingToEEPROM;
        private CompressorUInt eepromWrites;
        private CompressorBool isBMCCReady;
        private IndexedMode units;

        private IndexedMode currentCommunicationSourceID;
        private IndexedMode privilegedSource;

        private TimeStamp rtc;

        private CompressorUShort resetDSP;

        private CompressorUShort modbusSlaveAddress;
        private IndexedMode rs485_BaudRate;
        private IndexedMode rs485_Parity;
        private IndexedMode rs485_StopBits;
        private IndexedMode rs232_BaudRate;
        private IndexedMode rs232_Parity;
        private IndexedMode rs232_StopBits;
        private IndexedMode rs232_HandShake;

        private DORRIVIOVersion bmcVersion;
        private DORRIVIOVersion ccVersion;
        private SerialNumber bmccSerial;
        private SerialNumber housingSerial;
        private CompressorUInt compressorSoftwarePartNumber;
        private CompressorUShort configurationRevision;
        private DORRIVIOConfigVersion compressorSoftwarePartNumberFull;
        private IndexedMode bearingMap;
        private DORRIVIOCompressorModel compressorModel;
        private DORRIVIOCompressorVoltage compressorVoltage;
        private IndexedMode refrigerantType;

        private CompressorUShort avcTableCRC;

        private CompressorAccessLevel accessCodeInput;
        private MainsFrequencyIndexedMode mainsFrequency;
        
        /// <summary>
        /// Passes the register list straight to CompressorModelBase and does no set-up of its own,
        /// so whatever the fields hold after construction comes from the base class or from the
        /// setters.
        /// </summary>
        public CompressorIdentificationInfo(List<Register> registers)
            : base(registers)
        {
        }

        /// <summary>
        /// Encodes date with TimeStamp.GetNewTimeStamp and writes it through connection, starting
        /// at RTC.Address. RTC is declared across 40177 (MinSec, the main register), 40178 (Hour)
        /// and 40179 (Date). RTC must already be set, because it is dereferenced before the try: a
        /// null RTC throws without touching Editing, while a failing write inside the try still
        /// clears the flag.
        /// </summary>
        public void SetCompressorRTC(RemoteCompressorBase connection, DateTime date)
        {
            // do not lock this member from editing for the write
            RTC.Editing = true;
            try
            {
                // The encoded timestamp goes out in one multi-register call; any exception from it
                // reaches the caller after the finally block has run.
                connection.WriteMultipleRegistersAutoEnableEEPROM(RTC.Address, TimeStamp.GetNewTimeStamp(date));
            }
            finally
            {
                // free this member for editing, also when the write fails
                RTC.Editing = false;
            }
        }

        [UseRegister(40020, ReadRestrictionLevel = RestrictionLevel.Service, WriteRestrictionLevel = RestrictionLevel.Service,
            MainRegister = true)]
        public CompressorBool AllowSavingToEEPROM
        {
            get { return allowSavingToEEPROM; }
            set { allowSavingToEEPROM = value; }
        }

        /// <summary>
        /// The value spans 40491 and 40492, both typed Uint32. 40491 is the main register even
        /// though the 40492 attribute is listed first, the reverse of CompressorSoftwarePartNumber,
        /// where the Upper register is main.
        /// </summary>
        [UseRegister(40492, ReadRestrictionLevel = RestrictionLevel.FunctionTest, WriteRestrictionLevel = RestrictionLevel.FunctionTest,
            Name = "Upper", RegisterType = SpecialRegisterType.Uint32)]
        [UseRegister(40491, ReadRestrictionLevel = RestrictionLevel.FunctionTest, WriteRestrictionLevel = RestrictionLevel.FunctionTest,
            MainRegister = true, Name = "Lower", RegisterType = SpecialRegisterType.Uint32)]
        public CompressorUInt EEPROMWrites
        {
            get { return eepromWrites; }
            set { eepromWrites = value; }
        }

        /// <summary>
        /// The mask 0xFFFF keeps all 16 bits of 40039, so the whole register feeds this flag. Only
        /// a read level is set, at Service.
        /// </summary>
        [SetProperty("Mask", (ushort)0xFFFF)]
        [UseRegister(40039, ReadRestrictionLevel = RestrictionLevel.Service,
            MainRegister = true, RegisterType = SpecialRegisterType.BitMask)]
        public CompressorBool IsBMCCReady
        {
            get { return isBMCCReady; }
            set { isBMCCReady = value; }
        }

        /// <summary>
        /// Two modes. No ReadRestrictionLevel is set here, unlike the neighbouring Service-level
        /// registers, and writing needs Debug level.
        /// </summary>
        [SetProperty("Modes", @"\USCustomary/|\Metric/")]
        [UseRegister(40057,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            MainRegister = true, RegisterType = SpecialRegisterType.UnitsMode)]
        public IndexedMode Units
        {
            get { return units; }
            set { units = value; }
        }

        /// <summary>
        /// The list omits the CommPortDisabled entry that PrivilegedSource lists first and sets
        /// IndexOffset 1 instead, so both properties name the two ports for register values of the
        /// same kind.
        /// </summary>
        [SetProperty("Modes", @"\CommPort485/|\CommPort232/")]
        [SetProperty("IndexOffset", (ushort)1)]
        [UseRegister(40296, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            MainRegister = true, ShowFromFWVersionString = "4.0.0")]
        public IndexedMode CurrentCommunicationSourceID
        {
            get { return currentCommunicationSourceID; }
            set { currentCommunicationSourceID = value; }
        }

        /// <summary>
        /// Three modes starting with CommPortDisabled and no IndexOffset; the read and write levels
        /// match CurrentCommunicationSourceID in the next register down.
        /// </summary>
        [SetProperty("Modes", @"\CommPortDisabled/|\CommPort485/|\CommPort232/")]
        [UseRegister(40297, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            MainRegister = true)]
        public IndexedMode PrivilegedSource
        {
            get { return privilegedSource; }
            set { privilegedSource = value; }
        }

        /// <summary>
        /// Three registers, writable at Debug level. SetCompressorRTC writes them through the
        /// connection rather than through this setter.
        /// </summary>
        [UseRegister(40179, WriteRestrictionLevel = RestrictionLevel.Debug, RegisterType = SpecialRegisterType.Date, Name = "Date")]
        [UseRegister(40178, WriteRestrictionLevel = RestrictionLevel.Debug, RegisterType = SpecialRegisterType.Date, Name = "Hour")]
        [UseRegister(40177, WriteRestrictionLevel = RestrictionLevel.Debug, RegisterType = SpecialRegisterType.Date,
            MainRegister = true, Name = "MinSec")]
        public TimeStamp RTC
        {
            get { return rtc; }
            set { rtc = value; }
        }

        /// <summary>
        /// Both reading and writing need FunctionTest level; no RegisterType or mode list is
        /// attached, so the value is a plain ushort.
        /// </summary>
        [UseRegister(40219, ReadRestrictionLevel = RestrictionLevel.FunctionTest,
            WriteRestrictionLevel = RestrictionLevel.FunctionTest,
            MainRegister = true)]
        public CompressorUShort ResetDSP
        {
            get { return resetDSP; }
            set { resetDSP = value; }
        }

        /// <summary>
        /// Typed RS485Address rather than a plain number; it is read at Service level and written
        /// at Debug level, like the RS-485 baud rate.
        /// </summary>
        [UseRegister(40251, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            RegisterType = SpecialRegisterType.RS485Address,
            MainRegister = true)]
        public CompressorUShort ModbusSlaveAddress
        {
            get { return modbusSlaveAddress; }
            set { modbusSlaveAddress = value; }
        }

        /// <summary>
        /// Shares its mode list and IndexOffset 9 with RS232_BaudRate at 40255, so both ports offer
        /// the same two choices and both are written at Debug level.
        /// </summary>
        [SetProperty("Modes", @"\Baudrate_9/|\Baudrate_10/")]
        [SetProperty("IndexOffset", (ushort)9)]
        [UseRegister(40252, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            MainRegister = true)]
        public IndexedMode RS485_BaudRate
        {
            get { return rs485_BaudRate; }
            set { rs485_BaudRate = value; }
        }

        /// <summary>
        /// Five parity modes. Unlike the baud rates, parity and stop bits of both ports are written
        /// at FunctionTest level rather than Debug.
        /// </summary>
        [SetProperty("Modes", @"\Parity_None/|\Parity_Odd/|\Parity_Even/|\Parity_Mark/|\Parity_Space/")]
        [UseRegister(40253, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.FunctionTest,
            MainRegister = true)]
        public IndexedMode RS485_Parity
        {
            get { return rs485_Parity; }
            set { rs485_Parity = value; }
        }

        [SetProperty("Modes", @"\StopBits_One/|\StopBits_Two/")]
        [UseRegister(40254, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.FunctionTest,
            MainRegister = true)]
        public IndexedMode RS485_StopBits
        {
            get { return rs485_StopBits; }
            set { rs485_StopBits = value; }
        }

        [SetProperty("Modes", @"\Baudrate_9/|\Baudrate_10/")]
        [SetProperty("IndexOffset", (ushort)9)]
        [UseRegister(40255, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            MainRegister = true)]
        public IndexedMode RS232_BaudRate
        {
            get { return rs232_BaudRate; }
            set { rs232_BaudRate = value; }
        }

        [SetProperty("Modes", @"\Parity_None/|\Parity_Odd/|\Parity_Even/|\Parity_Mark/|\Parity_Space/")]
        [UseRegister(40256, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.FunctionTest,
            MainRegister = true)]
        public IndexedMode RS232_Parity
        {
            get { return rs232_Parity; }
            set { rs232_Parity = value; }
        }

        [SetProperty("Modes", @"\StopBits_One/|\StopBits_Two/")]
        [UseRegister(40257, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.FunctionTest,
            MainRegister = true)]
        public IndexedMode RS232_StopBits
        {
            get { return rs232_StopBits; }
            set { rs232_StopBits = value; }
        }

        /// <summary>
        /// Only the RS-232 port has a handshake register; its four modes are written at Debug
        /// level.
        /// </summary>
        [SetProperty("Modes", @"\SerialHandshake_None/|\SerialHandshake_XOnXOff/|\SerialHandshake_RTS/|\SerialHandshake_Both/")]
        [UseRegister(40258, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            MainRegister = true)]
        public IndexedMode RS232_HandShake    
        {
            get { return rs232_HandShake; }
            set { rs232_HandShake = value; }
        }

        /// <summary>
        /// Version in 40389 (main) and revision in 40390; neither attribute sets a restriction
        /// level.
        /// </summary>
        [UseRegister(40389, MainRegister = true, Name = "Version")]
        [UseRegister(40390, Name = "Revision")]
        public DORRIVIOVersion BMCVersion
        {
            get { return bmcVersion; }
            set { bmcVersion = value; }
        }

        /// <summary>
        /// These two registers also feed CompressorModel, which compares them with 2.3.1213 to pick
        /// its mode list, so moving them changes both properties.
        /// </summary>
        [UseRegister(42044, MainRegister = true, Name = "Version")]
        [UseRegister(42045, Name = "Revision")]
        public DORRIVIOVersion CCVersion
        {
            get { return ccVersion; }
            set { ccVersion = value; }
        }

        /// <summary>
        /// No restriction level or RegisterType is set, unlike HousingSerial in the next three
        /// registers, whose parts are typed SerialNumberPart and written at FunctionTest level.
        /// </summary>
        [UseRegister(40404, MainRegister = true, Name = "Major")]
        [UseRegister(40405, Name = "Mid")]
        [UseRegister(40406, Name = "Minor")]
        public SerialNumber BMCCSerial
        {
            get { return bmccSerial; }
            set { bmccSerial = value; }
        }
        
        [UseRegister(40407, WriteRestrictionLevel = RestrictionLevel.FunctionTest, RegisterType = SpecialRegisterType.SerialNumberPart,
            MainRegister = true, Name = "Major")]
        [UseRegister(40408, WriteRestrictionLevel = RestrictionLevel.FunctionTest, RegisterType = SpecialRegisterType.SerialNumberPart, Name = "Mid")]
        [UseRegister(40409, WriteRestrictionLevel = RestrictionLevel.FunctionTest, RegisterType = SpecialRegisterType.SerialNumberPart, Name = "Minor")]
        public SerialNumber HousingSerial
        {
            get { return housingSerial; }
            set { housingSerial = value; }
        }

        /// <summary>
        /// Upper half 40410 is the main register and both halves carry the Impossible write level.
        /// The same registers, plus 40412, make up CompressorSoftwarePartNumberFull under other
        /// names.
        /// </summary>
        [UseRegister(40410, WriteRestrictionLevel = RestrictionLevel.Impossible,
            MainRegister = true, Name = "Upper")]
        [UseRegister(40411, WriteRestrictionLevel = RestrictionLevel.Impossible, Name = "Lower")]
        public CompressorUInt CompressorSoftwarePartNumber
        {
            get { return compressorSoftwarePartNumber; }
            set { compressorSoftwarePartNumber = value; }
        }

        /// <summary>
        /// 40412 is also the Revision part of CompressorSoftwarePartNumberFull.
        /// </summary>
        [UseRegister(40412, WriteRestrictionLevel = RestrictionLevel.Impossible,
            MainRegister = true)]
        public CompressorUShort ConfigurationRevision
        {
            get { return configurationRevision; }
            set { configurationRevision = value; }
        }

        /// <summary>
        /// Reads 40410 to 40412 as MajorVersion, MinorVersion and Revision, so it shows the same
        /// data as CompressorSoftwarePartNumber and ConfigurationRevision in another form.
        /// </summary>
        [UseRegister(40410, WriteRestrictionLevel = RestrictionLevel.Impossible,
            MainRegister = true, Name = "MajorVersion")]
        [UseRegister(40411, WriteRestrictionLevel = RestrictionLevel.Impossible, Name = "MinorVersion")]
        [UseRegister(40412, WriteRestrictionLevel = RestrictionLevel.Impossible, Name = "Revision")]
        public DORRIVIOConfigVersion CompressorSoftwarePartNumberFull
        {
            get { return compressorSoftwarePartNumberFull; }
            set { compressorSoftwarePartNumberFull = value; }
        }

        /// <summary>
        /// Mask 0xE000 keeps bits 13 to 15 of 40413. With the mask-and-shift rule that the
        /// CompressorModel summary describes, a Scale of 13 turns raw 0x4000 into 2, the
        /// BearingMap_TT400 entry. These bits do not overlap the ones CompressorModel and
        /// RefrigerantType take from the same register.
        /// </summary>
        [SetProperty("Mask", (ushort)0b1110_000000000000)]
        [SetProperty("Modes", @"\Unknown/|\BearingMap_TT300/|\BearingMap_TT400/|\BearingMap_TT500/")]
        [SetProperty("Scale", 13f)]
        [UseRegister(40413, WriteRestrictionLevel = RestrictionLevel.Beginner, MainRegister = true)]
        public IndexedMode BearingMap
        {
            get { return bearingMap; }
            set { bearingMap = value; }
        }

        /// <summary>
        /// Two mode lists are kept. The register pair 42044/42045 compared against version 2.3.1213
        /// selects between them. The mask takes bits 8–12, shifted by scale 8, so 0x0300
        /// yields index 3.
        /// </summary>
        [SetProperty("PrimaryModes", @"\CompressorModel_TTS300_MS1/|\CompressorModel_TTS300/|" +
            @"\CompressorModel_TTS300_R22/|\CompressorModel_TTS350_TTS400/|\CompressorModel_TTS500/")]
        [SetProperty("SecondaryModes", @"\CompressorModel_TTS300_MS1/|\CompressorModel_TTS300/|\CompressorModel_TTS300_R22/|\CompressorModel_TTS400/|" +
            @"\CompressorModel_TTS500/|\CompressorModel_TTS350/|\CompressorModel_TTS700/|\CompressorModel_TGS310/|\CompressorModel_TGS230/|" +
            @"\CompressorModel_TGS390/|\CompressorModel_TGS520/|\CompressorModel_TTH375/|\CompressorModel_TGH285/|\CompressorModel_TGS490/|" +
            @"\CompressorModel_TGS380/|\CompressorModel_TTS450/|\CompressorModel_TTS650/|\CompressorModel_TGS510/|")]
        [SetProperty("Mask", (ushort)0b11111_00000000)]
        [SetProperty("ChangeVersionMajor", (ushort)2)]
        [SetProperty("ChangeVersionMinor", (ushort)3)]
        [SetProperty("ChangeVersionRevision", (ushort)1213)]
        [SetProperty("Scale", 8f)]
        [UseRegister(40413, WriteRestrictionLevel = RestrictionLevel.Beginner, MainRegister = true)]
        [UseRegister(42044, Name = "Version")]
        [UseRegister(42045, Name = "Revision")]
        public DORRIVIOCompressorModel CompressorModel
        {
            // Using the summary's 0x0300 case, index 3 is CompressorModel_TTS350_TTS400 in
            // PrimaryModes but CompressorModel_TTS400 in SecondaryModes. The same register value
            // is therefore named by whichever list the 42044/42045 version selects.
            get { return compressorModel; }
            set { compressorModel = value; }
        }

        /// <summary>
        /// Readable with no restriction but never writable, at Impossible level; the attribute ties
        /// it to firmware version string 4.1.0.
        /// </summary>
        [UseRegister(40330, ShowFromFWVersionString = "4.1.0", WriteRestrictionLevel = RestrictionLevel.Impossible, MainRegister = true,
            ReadRestrictionLevel = RestrictionLevel.None)] 
        public DORRIVIOCompressorVoltage CompressorVoltage
        {
            get { return compressorVoltage; }
            set { compressorVoltage = value; }
        }

        /// <summary>
        /// Mask 0x00FF keeps the low byte of 40413, leaving bits 8 to 12 to CompressorModel and 13
        /// to 15 to BearingMap. Example: raw 0x4302 gives refrigerant index 2
        /// (RefrigerantType_R22), model index 3 and bearing-map index 2. All three properties are
        /// written at Beginner level.
        /// </summary>
        [SetProperty("Mask", (ushort)0b11111111)]
        [SetProperty("Modes", @"\RefrigerantType_Unknown/|\RefrigerantType_R134A/|\RefrigerantType_R22/|" +
            @"\RefrigerantType_R1234ze/|\RefrigerantType_R1234yf/|\RefrigerantType_R245fa/|\RefrigerantType_DR11/|" +
            @"\RefrigerantType_R450A/|\RefrigerantType_R513A/|\RefrigerantType_Custom/|\RefrigerantType_R515A/|" +
            @"\RefrigerantType_R515B/|\RefrigerantType_R516A/")]
        [UseRegister(40413, WriteRestrictionLevel = RestrictionLevel.Beginner, MainRegister = true)]
        public IndexedMode RefrigerantType
        {
            get { return refrigerantType; }
            set { refrigerantType = value; }
        }

        /// <summary>
        /// Only a read level is set, at FunctionTest; no write level is given.
        /// </summary>
        [UseRegister(40415, ReadRestrictionLevel = RestrictionLevel.FunctionTest, MainRegister = true)]
        public CompressorUShort AVCTableCRC
        {
            get { return avcTableCRC; }
            set { avcTableCRC = value; }
        }
        
        /// <summary>
        /// Typed AccessCode and writable at restriction level None, the lowest write level used in
        /// this class.
        /// </summary>
        [UseRegister(40425, WriteRestrictionLevel = RestrictionLevel.None, MainRegister = true, RegisterType = SpecialRegisterType.AccessCode)]
        public CompressorAccessLevel AccessCodeInput
        {
            get { return accessCodeInput; }
            set { accessCodeInput = value; }
        }

        /// <summary>
        /// Two modes, labelled as plain text rather than in the backslash-key form of the other
        /// lists; read at Service and written at Debug level.
        /// </summary>
        [SetProperty("Modes", @"\50 Hz/|\60 Hz/")]
        [UseRegister(41979, ReadRestrictionLevel = RestrictionLevel.Service,
            WriteRestrictionLevel = RestrictionLevel.Debug,
            MainRegister = true)]
        public MainsFrequencyIndexedMode MainsFrequency
        {
            get { return mainsFrequency; }
            set { mainsFrequency = value; }
        }
    }
}
