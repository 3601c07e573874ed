using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using BraleRio.Compressors;
using BraleRio.Model;
using BraleRio.Remote;
using Communication.Modbus;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stand-in device holding every register of Compressor_Full, a few readings, and an event log
    /// ring paged by the index register 40168: slots 3999, 4000, 0, 1, 2, 3 hold entries k = 0..5.
    /// </summary>
    public class CompressorDevice : ModbusDevice
    {
        /// <summary>
        /// Entry k is stamped k minutes after this time, which Download checks for each entry.
        /// </summary>
        public static readonly DateTime FirstEntry = new DateTime(2026, 3, 1, 10, 0, 0);
        public static readonly ushort[] Slots = { 3999, 4000, 0, 1, 2, 3 };

        /// <summary>
        /// WriteSeed is static because it runs before the base constructor, which starts the device
        /// with the file it returns.
        /// </summary>
        public CompressorDevice() : base(WriteSeed(), "--log-index 40168") { }

        private static string WriteSeed()
        {
            // Every register of a default Compressor_Full starts at zero, so every model register
            // has a value on the device.
            Dictionary<ushort, ushort> seed = new Compressor_Full().Registers.ToDictionary(r => r.Address, r => (ushort)0);
            seed[40026] = 0x0002;   // FaultFlags: discharge temperature fault
            seed[40036] = 456;      // DischargeTemperature
            seed[40063] = 5000;     // EXV1CurrentPosition
            seed[40212] = 1000;     // TotalRuntime hours
            // Plain registers are written as address=value lines; the log slots below use
            // address@slot=value.
            List<string> lines = seed.Select(p => p.Key + "=" + p.Value).ToList();
            for (int k = 0; k < Slots.Length; k++)
            {
                ushort[] time = BraleRio.Model.UnitConversion.Types.TimeStamp.GetNewTimeStamp(FirstEntry.AddMinutes(k));
                // Type, SubType (compressor controller start-up), Word2, Word3, MinSec, Hour, Date.
                ushort[] words = { 0x10, 0x01, (ushort)(100 + k), 0, time[0], time[1], time[2] };
                for (int i = 0; i < words.Length; i++)
                    lines.Add(string.Format("{0}@{1}={2}", 40170 + i, Slots[k], words[i]));
            }
            // A unique temp file name keeps fixtures from overwriting each other's seed.
            string path = Path.Combine(Path.GetTempPath(), "compressor-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, lines);
            return path;
        }
    }

    public class CompressorTests : IClassFixture<CompressorDevice>
    {
        private readonly CompressorDevice device;

        public CompressorTests(CompressorDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// A fresh model with an empty register list and a new connection on each call keeps one
        /// test's model state out of the next; the link is disconnected even when an assertion
        /// throws.
        /// </summary>
        private void WithLink(Action<Compressor_Full, ModbusRemoteCompressor> test)
        {
            Compressor_Full model = new Compressor_Full(new List<Register>());
            ModbusRemoteCompressor link = new ModbusRemoteCompressor(new ModbusTcpConnection("127.0.0.1", device.TcpPort), model);
            link.Connect();
            try
            {
                test(model, link);
            }
            finally
            {
                link.Disconnect();
            }
        }

        [Fact]
        public void CompressorFull_BlocksShareOneListReadThroughTheLink()
        {
            WithLink((model, link) =>
            {
                // Because the same list object is shared, a value read for the model is visible
                // through each block.
                Assert.Same(model.Registers, model.Control.Registers);
                Assert.Same(model.Registers, model.History.EventLog.Registers);
                Assert.Equal(456f, model.Control.DischargeTemperature.Value);
                Assert.Equal(true, model.Control.Fault_DischargeTemperature.Value);
                Assert.Equal(false, model.Control.Fault_InverterTemperature.Value);
                // The position reads as the raw word times the variable's Scale, so the expected
                // value is 5000 × Scale.
                Assert.Equal(5000 * model.EXV1.CurrentPosition.Scale, model.EXV1.CurrentPosition.Value);
                // Run-time counters show whole hours; a zero time shows as empty text.
                Assert.Equal("1000", model.History.TotalRuntime.ValueText);
                Assert.Equal("", model.History.TotalStandbyTime.ValueText);
                // A user's edit on a block reaches the device through the link's one subscription.
                model.EXV1.StartPosition.Value = 1234 * model.EXV1.StartPosition.Scale;
                // Reading 40064 straight from the device shows that the set value left the model,
                // as the raw word 1234.
                Assert.Equal(new ushort[] { 1234 }, link.ReadHoldingRegisters(40064, 1));
            });
        }

        [Fact]
        public void SetCompressorRTC_WritesTheClockWordsFromMinSec()
        {
            WithLink((model, link) =>
            {
                DateTime date = new DateTime(2027, 11, 23, 14, 35, 51);
                model.Identification.SetCompressorRTC(link, date);
                // Expected words: minute 35 in the high byte and second 51 in the low, then day 23
                // high and hour 14 low, then 27 low and month 11 high; for example, the first is
                // 35 × 256 + 51 = 9011.
                Assert.Equal(new ushort[] { 35 << 8 | 51, 23 << 8 | 14, 27 | 11 << 8 }, link.ReadHoldingRegisters(40177, 3));
                link.UpdateRegisters(40177, 40179);
                Assert.Equal(date, model.Identification.RTC.Value);
            });
        }

        [Fact]
        public void SharedRegisterWrites_KeepTheOtherVariablesBits()
        {
            Compressor_Full model = new Compressor_Full();
            CompressorControl control = model.Control;
            // Each case seeds one word, writes one variable that lives in part of it and compares
            // the whole word. For 40220 a precool time of 20 changes only the high byte (0x0A to
            // 0x14) and configuration 1 only the low byte (0x02 to 0x01); at 0xA357 the count 5
            // replaces only the 2 of 0x4321, giving 0x4351.
            foreach (var (address, start, write, expected) in new (ushort, ushort, Action, ushort)[]
            {
                (40413, 0x4302, () => model.Identification.RefrigerantType.Parse("R1234ze"), 0x4303),
                (40167, 0x0101, () => control.FaultMask_DischargeTemperature.Value = true, 0x0103),
                (40220, 0x0A02, () => control.Startup_PrecoolConfiguration.Value = 1, 0x0A01),
                (40220, 0x0A02, () => control.Startup_PrecoolTime.Value = 20f, 0x1402),
                (0xA357, 0x4321, () => control.FaultLimit_SinglePhaseOverCurrentCount.Value = 5, 0x4351),
            })
            {
                model.GetRegisterByAddress(address).Value = start;
                write();
                Assert.Equal(expected, model.GetRegisterByAddress(address).Value);
            }
            Assert.Equal((ushort)2, model.Identification.BearingMap.Value);
            Assert.Equal((ushort)5, control.FaultLimit_SinglePhaseOverCurrentCount.Value);

            // A count whose scaled word lands a hair under a whole number reads as that number.
            model.GetRegisterByAddress(0xA357).Value = 0x2000;
            Assert.Equal((ushort)2, control.FaultLimit_GeneratorModeCount.Value);
            model.GetRegisterByAddress(40030).Value = 35;
            // A raw 35 reads as 0.35, compared to three decimal places, which is a scale of 0.01.
            Assert.Equal(0.35f, (float)control.IGVOpenPercentage.Value, 3);
            // A motor fault flag with no mask of its own reads bit 0 only: a bearing warning is no overcurrent.
            model.GetRegisterByAddress(0x9CAA).Value = 0x0080;
            Assert.Equal(false, control.MotorFault_SinglePhaseOverCurrent.Value);
        }

        /// <summary>
        /// Downloads the log and gives the entry numbers k (from Word2) with their times.
        /// </summary>
        private static List<int> Download(CompressorEventLogEntry log, RemoteCompressorBase link, bool oldestFirst, DateTime? stopDate)
        {
            List<int> entries = new List<int>();
            ManualResetEventSlim done = new ManualResetEventSlim();
            // Runs on each entry the log delivers: Word2 − 100 gives k, and the text and time
            // stamp must match what the seed wrote for that k.
            CompressorLog.LogEntryEvent ready = sender =>
            {
                int k = log.EventLog_Description.Word2.Value - 100;
                Assert.Equal("Compressor controller startup " + (100 + k), log.EventLog_Description.ValueText);
                Assert.Equal(CompressorDevice.FirstEntry.AddMinutes(k), log.TimeStamp);
                entries.Add(k);
            };
            // The download is over once the state leaves Downloading; done is then set and the
            // wait below ends.
            CompressorLog.LogEntryEvent state = sender => { if (sender.OperationStatus != CompressorLog.LogRetrievalState.Downloading) done.Set(); };
            log.LogEntryReady += ready;
            log.LogRetrievalStateChanged += state;
            log.StartRetrievingAll(link, oldestFirst, stopDate, 0);
            // Twenty seconds bound the wait, so a stuck download fails the test instead of hanging
            // it.
            Assert.True(done.Wait(20000));
            // Both handlers are removed so that later downloads on the same log do not call them.
            log.LogEntryReady -= ready;
            log.LogRetrievalStateChanged -= state;
            // A finished download must leave the log Idle, not Aborted.
            Assert.Equal(CompressorLog.LogRetrievalState.Idle, log.OperationStatus);
            return entries;
        }

        /// <summary>
        /// Writes the rollover flag (40221) and the next write index (40169) on the device, then
        /// runs InitializeLog so the log works from the new values.
        /// </summary>
        private static void SetRing(CompressorEventLogEntry log, RemoteCompressorBase link, bool rolledOver, ushort nextIndex)
        {
            link.WriteSingleRegisterAutoEnableEEPROM(40221, (ushort)(rolledOver ? 1 : 0));
            link.WriteSingleRegisterAutoEnableEEPROM(40169, nextIndex);
            log.InitializeLog(link);
        }

        [Fact]
        public void EventLog_CountsAndDownloadsOldestAndNewestFirst()
        {
            WithLink((model, link) =>
            {
                CompressorEventLogEntry log = model.History.EventLog;
                // Not rolled over, with next index 3: slots 0, 1 and 2 hold k = 2, 3 and 4, so the
                // count is 3 and oldest first gives 2, 3, 4.
                SetRing(log, link, false, 3);
                Assert.Equal(3, log.Count);
                Assert.Equal(new[] { 2, 3, 4 }, Download(log, link, true, DateTime.MaxValue));
                // With no stop date the walk also covers all three entries, newest first.
                Assert.Equal(new[] { 4, 3, 2 }, Download(log, link, false, null));
            });
        }

        [Fact]
        public void EventLog_RolledOverRingWrapsAtZeroAndAtMaxEntries()
        {
            WithLink((model, link) =>
            {
                CompressorEventLogEntry log = model.History.EventLog;
                // Newest is slot 1: 1, 0, then 4000, 3999; the empty slots below end the walk.
                SetRing(log, link, true, 2);
                Assert.Equal(4000, log.Count);
                Assert.Equal(new[] { 3, 2, 1, 0 }, Download(log, link, false, null));
                // Oldest is slot 3999: 3999, 4000, then 0, 1; entries after the stop date end it.
                SetRing(log, link, true, 3998);
                // A stop date of FirstEntry + 3 minutes keeps k = 3, whose time equals it, and
                // stops before k = 4.
                Assert.Equal(new[] { 0, 1, 2, 3 }, Download(log, link, true, CompressorDevice.FirstEntry.AddMinutes(3)));
            });
        }

        [Fact]
        public void EventLog_WatchStartsBeforeTheWrapAndStops()
        {
            WithLink((model, link) =>
            {
                CompressorEventLogEntry log = model.History.EventLog;
                SetRing(log, link, true, 1);
                List<int> entries = new List<int>();
                // The handlers and the polls below all touch entries under a lock, because the
                // watch delivers entries while this thread spins.
                log.LogEntryReady += sender => { lock (entries) entries.Add(log.EventLog_Description.Word2.Value - 100); };
                // An invalid entry adds −1, so the final assertion also shows that none was seen.
                log.LogEntryInvalid += sender => { lock (entries) entries.Add(-1); };
                // Three back from slot 1 is 3999: 3999, 4000, 0; then the controller adds slot 1.
                log.StartWatching(link, 3);
                Assert.True(SpinWait.SpinUntil(() => { lock (entries) return entries.Count == 3; }, 20000));
                // Moving the next index to 2 makes slot 1 a new entry, k = 3, which the watch then
                // delivers.
                link.WriteSingleRegisterAutoEnableEEPROM(40169, 2);
                Assert.True(SpinWait.SpinUntil(() => { lock (entries) return entries.Count == 4; }, 20000));
                log.Stop();
                Assert.Equal(CompressorLog.LogRetrievalState.Idle, log.OperationStatus);
                Assert.Equal(new[] { 0, 1, 2, 3 }, entries);
            });
        }

        [Fact]
        public void EventLog_WorkerErrorAbortsAndStopReturns()
        {
            WithLink((model, link) =>
            {
                CompressorEventLogEntry log = model.History.EventLog;
                SetRing(log, link, false, 3);
                // A handler that throws makes the retrieval end in Aborted.
                log.LogEntryReady += sender => { throw new InvalidOperationException("handler fault"); };
                log.StartRetrievingAll(link, false, null, 1);
                Assert.True(SpinWait.SpinUntil(() => log.OperationStatus == CompressorLog.LogRetrievalState.Aborted, 20000));
                // Calling Stop after an abort returns and leaves the log Idle.
                log.Stop();
                Assert.Equal(CompressorLog.LogRetrievalState.Idle, log.OperationStatus);
            });

            // A link that fails while the log initializes in the background aborts it.
            ModbusDevice own = new ModbusDevice();
            CompressorEventLogEntry other = new CompressorEventLogEntry(new List<Register>());
            ModbusRemoteCompressor gone = new ModbusRemoteCompressor(new ModbusTcpConnection("127.0.0.1", own.TcpPort), other);
            gone.Connect();
            gone.PollingEnabled = false;
            // The device is killed after Connect, so the log's reads over the still-open link
            // fail.
            own.Dispose();
            other.InitializeLogAsync(gone);
            Assert.True(SpinWait.SpinUntil(() => other.OperationStatus == CompressorLog.LogRetrievalState.Aborted, 20000));
            gone.Disconnect();
        }

        [Fact]
        public void EventLog_ImportXmlFillsAnEntryFromAnExportedNode()
        {
            CompressorEventLogEntry source = new CompressorEventLogEntry(new List<Register>());
            source.EventLog_Description.SetRawValue(0x10, 0x01, 107, 0);
            source.EventLog_Time.Value = CompressorDevice.FirstEntry;
            XmlDocument document = new XmlDocument();
            XmlElement entry = document.CreateElement("LogEntry");
            foreach (var parameter in new BraleRio.Model.UnitConversion.Types.CompressorVariableBase[] { source.EventLog_Description, source.EventLog_Time })
            {
                XmlElement node = document.CreateElement("Parameter");
                node.SetAttribute("name", parameter.NameKey);
                // rawvalue holds the raw words as four-digit hex separated by \r, and the node
                // text holds ValueText.
                node.SetAttribute("rawvalue", string.Join("\r", parameter.GetRawValue().Select(w => w.ToString("X4"))));
                node.InnerText = parameter.ValueText;
                entry.AppendChild(node);
            }

            // The target is a fresh model's log, so every value it shows must come from the node.
            CompressorEventLogEntry imported = new Compressor_Full().History.EventLog;
            int ready = 0;
            imported.LogEntryReady += sender => ready++;
            Assert.True(imported.ImportXml(entry));
            Assert.Equal(1, ready);
            Assert.Equal("Compressor controller startup 107", imported.EventLog_Description.ValueText);
            Assert.Equal(CompressorDevice.FirstEntry, imported.TimeStamp);

            // Details whose lists no file holds show as their numbers.
            source.EventLog_Description.SetRawValue(0x00, 0x03, 2, 0);
            // Bearing-controller details (0x00, 0x03) show Word2 as a plain number; an unknown
            // type and subtype fall back to the hex code followed by both words.
            Assert.Equal("Bearing controller information: 2", source.EventLog_Description.ValueText);
            source.EventLog_Description.SetRawValue(0x01, 0x00, 7, 4);
            Assert.Equal("Event 0x0100: 7, 4", source.EventLog_Description.ValueText);
        }
    }
}
