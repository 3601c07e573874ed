/*
 * Reads a compressor's ring-buffer event log one entry at a time over a remote register
 * connection. Subclasses supply the register layout and decode the entry that sits in the data
 * registers. This base class selects an entry by writing its slot number to the index register and
 * then refreshing the data registers. InitializeLog refreshes the rollover, index and next
 * registers and sets Count; StartRetrievingAll and StartWatching rely on those cached values and
 * run a worker thread that walks the ring, raising LogEntryReady or LogEntryInvalid per entry.
 * OperationStatus is shared by the caller and the worker and serves as the stop signal; ImportXml
 * fills the same parameters from saved XML instead of the device.
 */
using System;
using System.Threading;
using BraleRio.Model;
using BraleRio.Model.UnitConversion;
using BraleRio.Remote;
using BraleRio.Model.UnitConversion.Types;
using System.Xml;
using System.Collections.Generic;
using Communication.Modbus.ModbusException;
using Logging;

namespace BraleRio.Compressors {
    public abstract class CompressorLog : CompressorModelBase {
        public delegate void LogEntryEvent(CompressorLog sender);
        /// <summary>
        /// Raised once per valid entry while the registers still hold that entry, so handlers must
        /// read its values before returning; during retrieval it fires on the worker thread.
        /// </summary>
        public event LogEntryEvent LogEntryReady;
        public event LogEntryEvent LogEntryInvalid;
        /// <summary>
        /// Raised on every OperationStatus assignment, on whichever thread makes it, including the
        /// worker and pool threads.
        /// </summary>
        public event LogEntryEvent LogRetrievalStateChanged;

        public CompressorLog(List<Register> registers)
            : base(registers) {
            
        }
        /// <summary>
        /// Read and written by both the caller and the worker thread; the worker loops check it to
        /// decide whether to keep going.
        /// </summary>
        private LogRetrievalState _OperationStatus = LogRetrievalState.Idle;
        /// <summary>
        /// Set by InitializeLog, raised by one per valid entry while watching and lowered by one
        /// per invalid entry while downloading.
        /// </summary>
        private ushort _Count;
        private ushort _Retrieved;
        /// <summary>
        /// Parameter names as written in imported XML whose display text is also taken from the
        /// entry node; ImportXml only reads this list.
        /// </summary>
        protected List<string> _specialLogEntryData = new List<string>();
        /// <summary>
        /// The most recently started worker; Stop polls its IsAlive while waiting for the worker to
        /// finish.
        /// </summary>
        private Thread worker;

        public const string PROPERTYNAME_TOTALRETRIEVED = "Retrieved";
        public ushort Retrieved {
            get { return this._Retrieved; }
            protected set {
                this._Retrieved = value;
                this.OnPropertyChanged(PROPERTYNAME_TOTALRETRIEVED);
            }
        }

        public const string PROPERTYNAME_TOTALAVAILABLE = "Count";
        public ushort Count {
            get { return this._Count; }
            protected set {
                this._Count = value;
                this.OnPropertyChanged(PROPERTYNAME_TOTALAVAILABLE);
            }
        }

        public LogRetrievalState OperationStatus {
            get { return this._OperationStatus; }
            protected set {
                this._OperationStatus = value;
                if(this.LogRetrievalStateChanged != null)
                    this.LogRetrievalStateChanged(this);
            }
        }

        /// <summary>
        /// Both properties read cached register values, so they reflect the device only as of the
        /// last UpdateRegisters covering these addresses.
        /// </summary>
        public ushort Index {
            get { return this.GetRegisterByAddress(this.IndexAddress).Value; }
            protected set { this.GetRegisterByAddress(this.IndexAddress).Value = value; }
        }

        public ushort NextIndex {
            get { return this.GetRegisterByAddress(this.NextAddress).Value; }
            protected set { this.GetRegisterByAddress(this.NextAddress).Value = value; }
        }
        
        /// <summary>
        /// The watch loop sleeps a hundredth of this, 10 ms, each time it finds no new entry.
        /// </summary>
        public const int WATCH_SLEEPTIME = 1000;

        /// <summary>
        /// Each value is a separate bit, but the shown code only compares states with equality.
        /// </summary>
        public enum LogRetrievalState {
            Initializing = 0x001,
            Idle = 0x002,
            Aborted = 0x004,
            Stopped = 0x008,
            Downloading = 0x010,
            Watching = 0x020
        }

        
        public abstract ushort DataStartAddress { get; }
        public abstract ushort DataEndAddress { get; }
        public abstract ushort IndexAddress { get; }
        public abstract ushort NextAddress { get; }
        public abstract ushort RolledOverCountAddress { get; }
        public abstract ushort MaxEntries { get; }
        /// <summary>
        /// HasRolledOver, TimeStamp and IsCurrentEntryValid are read after register refreshes, so
        /// they describe the cached registers at that moment.
        /// </summary>
        public abstract bool HasRolledOver { get; }
        public abstract string Group { get; }
        public abstract EventDescription.LoggedEventType EntryType { get; }
        public abstract DateTime TimeStamp { get; }
        public abstract bool IsCurrentEntryValid { get; }

        /// <summary>
        /// The work runs on a pool thread. The state moves from Initializing to Idle when it
        /// finishes, or to Aborted when it fails.
        /// </summary>
        public void InitializeLogAsync(RemoteCompressorBase connection) {
            ThreadPool.QueueUserWorkItem(this.ThreadedInitializeLog, connection);
        }

        /// <summary>
        /// Runs on the calling thread. After a rollover every slot holds an entry, so Count is
        /// MaxEntries; otherwise the slots below NextIndex are filled, so NextIndex 37 gives Count
        /// 37. With a null or invalid connection the state still passes Initializing to Idle, and
        /// Count is left unchanged.
        /// </summary>
        public void InitializeLog(RemoteCompressorBase connection) {
            this.OperationStatus = LogRetrievalState.Initializing;
            if (connection != null && connection.HasValidCompressorConnection) {
                connection.UpdateRegisters(this.RolledOverCountAddress, this.RolledOverCountAddress);
                connection.UpdateRegisters(this.IndexAddress, this.NextAddress);

                this.Count = this.HasRolledOver ? this.MaxEntries : this.NextIndex;
            }
            this.OperationStatus = LogRetrievalState.Idle;
        }

        /// <summary>
        /// Catching here keeps a failure on the pool thread from escaping, which would end the
        /// process, and turns it into the Aborted state instead.
        /// </summary>
        private void ThreadedInitializeLog(object connection) {
            try {
                this.InitializeLog((RemoteCompressorBase)connection);
            } catch (Exception e) {
                Logging.Logging.Error("There was a problem initializing the log", e);
                this.OperationStatus = LogRetrievalState.Aborted;
            }
        }

        private void ThreadedStartRetrievingAll(object obj) {
            LogThreadParameters parameters = null;
            int outOfRange = 0, failedReads = 0;
            // Only rethrown after a catch has replaced it, because failedReads is above zero only
            // then.
            Exception lastError = new Exception();
            try {
                parameters = (LogThreadParameters)obj;

                this.Retrieved = 0;
                do {
                    try {
                        // Before a rollover, only slots below NextIndex hold entries; oldest-first
                        // from 0 with NextIndex 3 reads 0, 1 and 2. After a rollover the walk ends
                        // when it comes round to NextIndex.
                        if (!(this.HasRolledOver ? parameters.Index != this.NextIndex : parameters.Index < this.NextIndex)) break;
                        this.UpdateLogEntry(parameters.Connection, parameters.Index);
                        // Oldest-first keeps entries at or before StopDate and newest-first keeps
                        // entries at or after it; the default year-1000 date lets every entry
                        // through newest-first.
                        if (parameters.OldestFirst ? this.TimeStamp <= parameters.StopDate : this.TimeStamp >= parameters.StopDate) {
                            this.ProcessCurrentLogEntry();
                            // outOfRange counts consecutive entries outside the date range. The loop ends
                            // after two of them in a row, so one stray out-of-order timestamp does
                            // not stop the download.
                            outOfRange = 0;
                        } else
                            outOfRange++;
                        failedReads = 0;
                    } catch (Exception e) {
                        // failedReads counts consecutive failures on the same index. The index does not
                        // advance until a read succeeds. After RetrievalRetry + 1 failures in a
                        // row, the last exception is rethrown.
                        failedReads++;
                        lastError = e;
                    }
                    if (failedReads > parameters.RetrievalRetry) throw lastError;
                    if (failedReads == 0) {
                        // The index advances only after a successful read, so a failed slot is
                        // retried rather than skipped.
                        parameters.Index = this.StepIndex(parameters.Index, parameters.OldestFirst ? 1 : -1);
                    }
                } while (this.OperationStatus == LogRetrievalState.Downloading && outOfRange < 2);
                // A normal end raises the state-changed event for Idle. If Stop set Aborted, the
                // field is written directly, so the Idle change raises no event while Stop's wait
                // loop still sees Idle.
                if (this.OperationStatus == LogRetrievalState.Downloading) {
                    this.OperationStatus = LogRetrievalState.Idle;
                } else
                    this._OperationStatus = LogRetrievalState.Idle;
            } catch (ModbusException e) {
                Logging.Logging.Error("Modbus exception occurred", e);
                this.OperationStatus = LogRetrievalState.Aborted;
            } catch (TimeoutException e) {
                Logging.Logging.Error("Timeout exception occured", e);
                this.OperationStatus = LogRetrievalState.Aborted;
            } catch (Exception e) {
                Logging.Logging.Error("There was a problem retrieving the log", e);
                this.OperationStatus = LogRetrievalState.Aborted;
            }
        }

        /// <summary>
        /// Reads forward from the start slot until it reaches NextIndex. Then it polls the index
        /// and next registers every 10 ms and reads each new entry the device adds, until the state
        /// leaves Watching.
        /// </summary>
        private void ThreadedStartWatching(object obj) {
            LogThreadParameters parameters = null;
            try {
                parameters = (LogThreadParameters)obj;

                while (this.OperationStatus == LogRetrievalState.Watching) {
                    if (parameters.Index != this.NextIndex) {
                        this.UpdateLogEntry(parameters.Connection, parameters.Index);
                        this.ProcessCurrentLogEntry();

                        parameters.Index++;
                        // Wraps to slot 0 after MaxEntries, matching StepIndex's ring of
                        // MaxEntries + 1 slots.
                        parameters.Index %= (ushort)(this.MaxEntries + 1);
                    } else {
                        // When the device's selected slot equals the next slot to read, a
                        // different slot is written first. For slot 0, the subtraction wraps to
                        // 65535 and Math.Min caps it at MaxEntries.
                        if (this.Index == parameters.Index)
                            parameters.Connection.WriteSingleRegisterAutoEnableEEPROM(this.IndexAddress, Math.Min((ushort)(parameters.Index - 1), this.MaxEntries));
                        Thread.Sleep(WATCH_SLEEPTIME / 100);
                        parameters.Connection.UpdateRegisters(this.IndexAddress, this.NextAddress);
                    }
                }
                this.OperationStatus = LogRetrievalState.Idle;
            } catch (ModbusException e) {
                Logging.Logging.Error("Modbus exception occurred", e);
                this.OperationStatus = LogRetrievalState.Aborted;
            } catch (Exception e) {
                Logging.Logging.Error("There was a problem watching the log", e);
                this.OperationStatus = LogRetrievalState.Aborted;
            }
        }

        /// <summary>
        /// Returns without starting anything if a retrieval or watch is running or the connection
        /// is not valid. A retrievalRetry of 0 lets the first failed read end the download.
        /// </summary>
        public void StartRetrievingAll(RemoteCompressorBase connection, bool oldestFirst, DateTime? stopDate, int retrievalRetry) {
            if (this.OperationStatus == LogRetrievalState.Downloading
                    || this.OperationStatus == LogRetrievalState.Watching
                    || !connection.HasValidCompressorConnection)return;

            LogThreadParameters parameters = new LogThreadParameters(connection, oldestFirst);
            // A null stopDate keeps the constructor's year-1000 default.
            if (stopDate != null) parameters.StopDate = stopDate.Value;
            parameters.RetrievalRetry = retrievalRetry;

            // Start one slot past NextIndex when going oldest-first (at slot 0 before the log has
            // rolled over), or one slot before it when going newest-first. The slots wrap modulo
            // MaxEntries + 1. With MaxEntries 99 and NextIndex 0 going newest-first, this gives 99.
            parameters.Index = oldestFirst && !this.HasRolledOver ? (ushort)0 : this.StepIndex(this.NextIndex, oldestFirst ? 1 : -1);
            // A dedicated thread rather than a pool thread, so Stop can wait on IsAlive.
            this.worker = new Thread(this.ThreadedStartRetrievingAll);
            // The state is set before the worker starts, so a second start or a Stop that follows
            // at once sees it.
            this.OperationStatus = LogRetrievalState.Downloading;
            this.worker.Start(parameters);
        }

        public void StartWatching(RemoteCompressorBase connection, int startOffset) {
            if (this.OperationStatus == LogRetrievalState.Downloading
                    || this.OperationStatus == LogRetrievalState.Watching
                    || !connection.HasValidCompressorConnection)
                return;

            // The watch starts startOffset entries before NextIndex, wrapped modulo MaxEntries + 1.
            LogThreadParameters parameters = new LogThreadParameters(connection, this.StepIndex(this.NextIndex, -startOffset));
            this.worker = new Thread(this.ThreadedStartWatching);
            this.OperationStatus = LogRetrievalState.Watching;
            this.worker.Start(parameters);
        }

        /// <summary>
        /// Steps through the ring of MaxEntries + 1 slots, so one back from 0 is MaxEntries and one on
        /// from MaxEntries is 0.
        /// </summary>
        private ushort StepIndex(int index, int step) {
            int slots = this.MaxEntries + 1;
            return (ushort)(((index + step) % slots + slots) % slots);
        }

        /// <summary>
        /// When nothing is running it just sets Idle, which still raises LogRetrievalStateChanged.
        /// </summary>
        public void Stop() {
            if (this.OperationStatus == LogRetrievalState.Downloading || this.OperationStatus == LogRetrievalState.Watching) {
                // This blocks the caller until the worker thread notices the change and sets Idle,
                // or has ended.
                this.OperationStatus = LogRetrievalState.Aborted;
                while (this.OperationStatus != LogRetrievalState.Idle && this.worker != null && this.worker.IsAlive) Thread.Sleep(1);
            } else
                this.OperationStatus = LogRetrievalState.Idle;
        }
        /// <summary>
        /// Selects a slot on the device and loads its data. If the device already shows the target
        /// slot, it first writes a neighbouring slot, index + 1 below 10 and index - 1 otherwise,
        /// so the following write of the target changes the register's value. Each write waits for
        /// the device to report the written value before going on, and only then are the data
        /// registers refreshed.
        /// </summary>
        protected void UpdateLogEntry(RemoteCompressorBase connection, ushort index) {
            ushort storedIndex = connection.ReadHoldingRegisters(IndexAddress, 1)[0];
            if (storedIndex == index) { 
                ushort writeIndex = (ushort)(storedIndex < 10 ? index + 1 : index - 1);
                connection.WriteSingleRegisterAutoEnableEEPROM(this.IndexAddress, writeIndex);
                connection.WaitForRegister(this.IndexAddress, 10, writeIndex, 50);
            }
            connection.WriteSingleRegisterAutoEnableEEPROM(this.IndexAddress, index);
            connection.WaitForRegister(this.IndexAddress, 10, index, 50);
            connection.UpdateRegisters(this.DataStartAddress, this.DataEndAddress);
        }

        /// <summary>
        /// Handlers run before the counters change, so during a handler Retrieved does not yet
        /// include the current entry.
        /// </summary>
        private void ProcessCurrentLogEntry() {
            if (this.IsCurrentEntryValid) {
                if (this.LogEntryReady != null) this.LogEntryReady(this);
                this.Retrieved++;
                if (this.OperationStatus == LogRetrievalState.Watching) this.Count++;
            } else {
                if (this.LogEntryInvalid != null) this.LogEntryInvalid(this);
                if (this.OperationStatus == LogRetrievalState.Downloading) this.Count--;
            }
        }
        /// <summary>
        /// Each child node carries a "name" attribute and a "rawvalue" attribute of hex words split
        /// by carriage returns; "00FF\r1A" gives {255, 26}, and empty pieces stay 0. Any exception,
        /// such as a missing attribute, bad hex or unknown name, is logged and returns false;
        /// parameters set before the failure keep their new values.
        /// </summary>
        public virtual bool ImportXml(XmlNode entryNode) {
            bool success = true;
            try {
                foreach (XmlNode n in entryNode.ChildNodes) {
                    string[] rawValues = n.Attributes["rawvalue"].Value.Split((char)13);
                    ushort[] parsed = new ushort[rawValues.Length];
                    string valueString;
                    string parameterName = n.Attributes["name"].Value;
                    // Two XML names are mapped to the parameter names used here:
                    // FaultLog_FaultFlags2 to FaultLog_SensorFaultFlags and
                    // FaultLog_MotorFaultsRaw to FaultLog_MotorAlarms.
                    bool isFaultFlags = parameterName == "FaultLog_FaultFlags2";
                    if (isFaultFlags) parameterName = "FaultLog_SensorFaultFlags";
                    isFaultFlags = parameterName == "FaultLog_MotorFaultsRaw";
                    if (isFaultFlags) parameterName = "FaultLog_MotorAlarms";
                    if (n.FirstChild != null)
                        valueString = n.FirstChild.InnerText;
                    else
                        valueString = "";
                    for (int i = 0; i < parsed.Length; i++)
                        if (rawValues[i] != "")
                            parsed[i] = ushort.Parse(rawValues[i], System.Globalization.NumberStyles.HexNumber);

                    // The special-entry list is checked against the name as written in the XML,
                    // before the rename. Matching entries whose type carries ValueTextOverride also
                    // get their display text from the first child node.
                    if (this._specialLogEntryData.Contains(n.Attributes["name"].Value))
                        this.GetParameterByNameKey(parameterName).GetType().GetProperty("ValueTextOverride")?.SetValue(
                            this.GetParameterByNameKey(parameterName),
                            valueString, null);

                    // Looked up by the mapped name, so raw values for a renamed entry land on the
                    // renamed parameter.
                    this.GetParameterByNameKey(parameterName).SetRawValue(parsed);
                }
                // Runs once after all parameters are set, so an imported entry raises the same
                // events and counter changes as one read from the device.
                this.ProcessCurrentLogEntry();
            } catch (Exception e) {
                Logging.Logging.Error("There was a problem importing log entry", e);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Class to encapsulate thread parameters.
        /// </summary>
        protected class LogThreadParameters {
            public LogThreadParameters(RemoteCompressorBase connection) : this(connection, false) {}
            public LogThreadParameters(RemoteCompressorBase connection, bool oldestFirst) : this(connection, (ushort)0, oldestFirst) { }
            public LogThreadParameters(RemoteCompressorBase connection, ushort index) : this(connection, index, false) { }
            public LogThreadParameters(RemoteCompressorBase connection, ushort index, bool oldestFirst) 
                : this(connection, index, oldestFirst, new DateTime(1000, 1, 1), 0) { }
            /// <summary>
            /// Every shorter constructor chains to this one, so the defaults live in the chained
            /// calls above.
            /// </summary>
            public LogThreadParameters(RemoteCompressorBase connection, ushort index, bool oldestFirst, DateTime stopDate, int retrievalRetry) {
                this.Connection = connection;
                this.Index = index;
                this.OldestFirst = oldestFirst;
                this.StopDate = stopDate;
                this.RetrievalRetry = retrievalRetry;
            }
            
            private RemoteCompressorBase _Connection;
            public RemoteCompressorBase Connection {
                get { return this._Connection; }
                set { this._Connection = value; }
            }

            private ushort _Index;
            public ushort Index {
                get { return this._Index; }
                set { this._Index = value; }
            }

            private bool _OldestFirst;
            public bool OldestFirst {
                get { return this._OldestFirst; }
                set { this._OldestFirst = value; }
            }

            private DateTime _StopDate;
            public DateTime StopDate {
                get { return this._StopDate; }
                set { this._StopDate = value; }
            }

            private int _RetrievalRetry;
            public int RetrievalRetry {
                get { return this._RetrievalRetry; }
                set { this._RetrievalRetry = value; }
            }

        }
    }
}
