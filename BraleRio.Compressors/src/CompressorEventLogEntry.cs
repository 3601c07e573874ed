using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BraleRio.Compressors
{
    /// <summary>
    /// Represents the structure of a event log entry.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Partial classes.")]
    public class CompressorEventLogEntry : CompressorLog
    {
        /// <summary>
        /// Gets or sets the reset flag.
        /// </summary>
        [SetProperty("Mask", UInt16.MaxValue)]
        [UseRegister(40168, ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Level2, RegisterType = SpecialRegisterType.ReadAndWrite, MainRegister = true)]
        public CompressorBool EventLog_Reset { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether the log has rolled over.
        /// </summary>
        [SetProperty("Mask", UInt16.MaxValue)]
        [UseRegister(40221, ReadRestrictionLevel = RestrictionLevel.Level1, RegisterType = SpecialRegisterType.ReadOnly, MainRegister = true)]
        public CompressorBool EventLog_HasRolledOver { get; set; }

        /// <summary>
        /// Gets or sets the number of times the log has rolled over.
        /// </summary>
        [UseRegister(40221, ReadRestrictionLevel = RestrictionLevel.Level1, RegisterType = SpecialRegisterType.ReadOnly, MainRegister = true)]
        public CompressorUShort EventLog_RollOverCount { get; set; }

        /// <summary>
        /// Gets or sets the pointer to the logs index.
        /// </summary>
        [UseRegister(40168, ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Level2, RegisterType = SpecialRegisterType.ReadAndWrite, MainRegister = true)]
        public Index EventLog_Index { get; set; }

        /// <summary>
        /// Gets or sets the pointer to the next free log entry.
        /// </summary>
        [UseRegister(40169, ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer, RegisterType = SpecialRegisterType.ReadAndWrite, MainRegister = true)]
        public Index EventLog_NextIndex { get; set; }

        /// <summary>
        /// Gets or sets the event type.
        /// </summary>
        [UseRegister(40170, ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer, RegisterType = SpecialRegisterType.ReadAndWrite, MainRegister = true)]
        public CompressorUShort EventLog_Type { get; set; }

        /// <summary>
        /// Gets or sets the event sub type.
        /// </summary>
        [UseRegister(40171, ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer, RegisterType = SpecialRegisterType.ReadAndWrite, MainRegister = true)]
        public CompressorUShort EventLog_SubType { get; set; }

        /// <summary>
        /// Gets or sets event word 2.
        /// </summary>
        [UseRegister(40172, ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer, RegisterType = SpecialRegisterType.ReadAndWrite, MainRegister = true)]
        public CompressorUShort EventLog_Word2 { get; set; }

        /// <summary>
        /// Gets or sets event word 3.
        /// </summary>
        [UseRegister(40173, ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer, RegisterType = SpecialRegisterType.ReadAndWrite, MainRegister = true)]
        public CompressorUShort EventLog_Word3 { get; set; }

        /// <summary>
        /// Gets or sets the description of the event.
        /// </summary>
        [SetProperty("Modes", "BMC_Error\u001B{BitwiseMode(#SubType, EVENTS_BMC_ERROR)}|BMC_Error_Cleared\u001B{BitwiseMode(#SubType, EVENTS_BMC_ERRORCLEAR)}|BMC_Info\u001B{IndexedMode(#SubType, EVENTS_BMC_INFO)}|CC_Info\u001B{IndexedMode(#SubType, EVENTS_CC_INFO)}|CC_Warning\u001B{BitwiseMode(#SubType, EVENTS_CC_WARNING)}|CC_Error\u001B{BitwiseMode(#SubType, EVENTS_CC_ERROR)}|CC_Error2\u001B{BitwiseMode(#SubType, EVENTS_CC_ERROR2)}|CC_Startup\u001B{CompressorUShort(#SubType, CC_Startup)}|CC_Fault_Location\u001B{CompressorUShort(#SubType, CC_Fault_CaptureLocation)}|Unknown\u001B{IndexedMode(#SubType, EVENT_UNKOWN)}")]
        [UseRegister(40170, RegisterType = SpecialRegisterType.ReadAndWrite, Name = "Type", ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer, MainRegister = true)]
        [UseRegister(40171, RegisterType = SpecialRegisterType.ReadAndWrite, Name = "SubType", ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer)]
        [UseRegister(40172, RegisterType = SpecialRegisterType.ReadAndWrite, Name = "Word2", ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer)]
        [UseRegister(40173, RegisterType = SpecialRegisterType.ReadAndWrite, Name = "Word3", ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer)]
        public EventDescription EventLog_Description { get; set; }

        /// <summary>
        /// Gets or sets the time stamp of the event.
        /// </summary>
        [UseRegister(40174, RegisterType = SpecialRegisterType.ReadAndWrite, Name = "MinSec", ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer, MainRegister = true)]
        [UseRegister(40175, RegisterType = SpecialRegisterType.ReadAndWrite, Name = "Hour", ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer)]
        [UseRegister(40176, RegisterType = SpecialRegisterType.ReadAndWrite, Name = "Date", ReadRestrictionLevel = RestrictionLevel.Level1, WriteRestrictionLevel = RestrictionLevel.Manufacturer)]
        public TimeStamp EventLog_Time { get; set; }

        /// <summary>
        /// Gets the last address where the data exists.
        /// </summary>
        public override ushort DataEndAddress
        {
            // The Date word is the last register in the block, so this end address has to move if
            // a field is added after the time stamp.
            get { return EventLog_Time.Date.Address; }
        }

        /// <summary>
        /// Gets the first address where the data exists.
        /// </summary>
        public override ushort DataStartAddress
        {
            // The data range starts at the index register 40168 and ends at the time stamp's Date
            // register 40176, so a read of this range covers the index, next index, type, sub
            // type, both data words and all three time stamp words.
            get { return EventLog_Index.Address; }
        }

        /// <summary>
        /// Gets the type of event log entry.
        /// </summary>
        public override EventDescription.LoggedEventType EntryType
        {
            // The entry type comes from the description, which is built from the Type, SubType,
            // Word2 and Word3 registers, not from EventLog_Type.
            get { return EventLog_Description.EventType; }
        }

        /// <summary>
        /// Gets a friendly name for the log.
        /// </summary>
        public override String Group
        {
            // This name labels entries from this log when logs are grouped.
            get { return "Event"; }
        }

        /// <summary>
        /// Gets a value indicating whether the table log has rolled over.
        /// </summary>
        public override Boolean HasRolledOver
        {
            // The flag shares register 40221 with the roll over count, and its mask of
            // UInt16.MaxValue is true only when every bit is set, so any count above zero is read
            // from the register itself.
            get { return GetRegisterByAddress(RolledOverCountAddress).Value != 0; }
        }

        /// <summary>
        /// Gets the address of the pointer to the logs index.
        /// </summary>
        public override UInt16 IndexAddress
        {
            // Register 40168 holds both the reset flag and the index pointer, and the index
            // property is the one whose address is reported here.
            get { return EventLog_Index.Address; }
        }

        /// <summary>
        /// Indicates whether or not the current location contains an entry.
        /// </summary>
        public override Boolean IsCurrentEntryValid
        {
            // An entry counts as present only when the three time stamp words are not all zero, so
            // a slot that was never written reads as empty. The words are added, not combined
            // bitwise, so any nonzero word makes the entry valid, for example Date 0, Hour 0 and
            // MinSec 5 gives 5.
            get { return (EventLog_Time.Date.Value + EventLog_Time.MinSec.Value + EventLog_Time.Hour.Value) != 0; }
        }

        /// <summary>
        /// Gets the maximum number of entries to load.
        /// </summary>
        public override UInt16 MaxEntries
        {
            // This caps how many entries are loaded from this log, whatever the index pointers
            // hold.
            get { return 4000; }
        }

        /// <summary>
        /// Gets the address of the pointer to the next free log entry.
        /// </summary>
        public override UInt16 NextAddress
        {
            get { return EventLog_NextIndex.Address; }
        }

        /// <summary>
        /// Gets the pointer to the roll over count address.
        /// </summary>
        public override UInt16 RolledOverCountAddress
        {
            // The roll over count shares register 40221 with the rolled over flag, so the flag's
            // address is also the count's address.
            get { return EventLog_HasRolledOver.Address; }
        }

        /// <summary>
        /// Gets the entries time stamp.
        /// </summary>
        public override DateTime TimeStamp
        {
            // The cast assumes the time stamp's Value holds a DateTime built from the MinSec, Hour
            // and Date words.
            get { return (DateTime)EventLog_Time.Value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompressorEventLogEntry"/> class.
        /// </summary>
        /// <param name="registers">The underlying register collection.</param>
        public CompressorEventLogEntry(List<Register> registers)
            : base(registers)
        {
            // The description is listed as special log entry data by its NameKey, so the base
            // class can treat it apart from the plain register fields; the key must match the one
            // EventLog_Description is registered under.
            _specialLogEntryData.Add(EventLog_Description.NameKey);
        }
    }
}
