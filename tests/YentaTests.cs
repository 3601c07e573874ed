/*
 * Records register frames with YentaFileWriter into a temporary directory and plays them back with
 * YentaFileReader. The tests cover stepping and seeking through frames, browsing far past the
 * reader's cached frames, cancelling an extraction that is blocked, looking up absent compressors,
 * and saving twice to one path. Each test instance gets its own directory, removed in Dispose.
 * Progress events are added to lists under a lock, and the same lock is taken when the lists are
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using YentaData;
using YentaData.Constants;

namespace Tests
{
    public class YentaTests : IDisposable
    {
        /// <summary>
        /// Frame times are whole seconds after this base time.
        /// </summary>
        static readonly DateTime T0 = new DateTime(2024, 1, 3, 14, 5, 0);
        /// <summary>
        /// Each test instance gets a unique directory, so tests do not share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "yenta-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Filled by every Record call on the same instance;
        /// SavingTwiceReplacesTheFileAndReportsProgress relies on that to count two End events.
        /// </summary>
        readonly List<YentaDataStreamEventType> compression = new List<YentaDataStreamEventType>();

        public void Dispose()
        {
            // An IOException during cleanup is ignored so it cannot fail a test that passed.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// SN1 gets three read frames of 40000/40001, SN2 two of 40010 and one write frame.
        /// </summary>
        string Record(string name)
        {
            var writer = new YentaFileWriter(Path.Combine(dir, "rec"));
            writer.CompressionProgressUpdate += a => { lock (compression) compression.Add(a.EventType); };
            // A chiller is added and selected before compressors are added to it, and a compressor
            // is selected before its recording is initialized.
            writer.AddChiller(1);
            writer.SelectChiller(1);
            writer.AddCompressor(1, "SN1");
            writer.AddCompressor(2, "SN2");
            writer.SelectCompressor("SN1");
            // Read recording is set up for the listed addresses; each frame then supplies address
            // and value pairs.
            writer.InitializeReadRecording(40000, 40001);
            for (ushort i = 0; i < 3; i++)
                writer.WriteReadFrame(T0.AddSeconds(i), new ushort[,] { { 40000, (ushort)(100 + i) }, { 40001, (ushort)(200 + i) } });
            // StopRecording returns true when the stop succeeds; ending the first compressor's
            // recording before selecting the second keeps their frames apart.
            Assert.True(writer.StopRecording());
            // Selects the second compressor by its number; the first was selected by serial.
            writer.SelectCompressor(2);
            writer.InitializeReadRecording(40010);
            writer.InitializeWriteRecording();
            writer.WriteReadFrame(T0, new ushort[,] { { 40010, 7 } });
            writer.WriteReadFrame(T0.AddSeconds(1), new ushort[,] { { 40010, 8 } });
            // One multiple-register write of 5, 6 and 7 starting at 40100.
            writer.WriteWriteFrame(T0.AddSeconds(1), WriteType.MultipleRegister, 40100, 5, 6, 7);
            writer.StopRecording();
            string path = Path.Combine(dir, name + YentaFile.EXTENSION_Yenta);
            writer.Save(path);
            // Waits for the workers Save started before returning the path.
            while (writer.HasPendingWorkers)
                Thread.Sleep(20);
            return path;
        }

        [Fact]
        public void RecordedFramesPlayBack()
        {
            string path = Record("a");
            var reader = new YentaFileReader(path, Path.Combine(dir, "play"));
            var extraction = new List<YentaDataStreamEventType>();
            reader.DecompressionProgressUpdate += a => { lock (extraction) extraction.Add(a.EventType); };

            // Opens the streams of one compressor; reading starts at its first frame.
            reader.SetBraleRioStreams(reader.Identification.FindCompressor("SN1"));
            var frames = reader.CurrentReadData;
            Assert.Equal(T0, frames.CurrentFrame.TimeStamp);
            Assert.Equal(100, frames.CurrentFrame.GetValue(40000));
            // Address 40000 is the first row of the register table.
            Assert.Equal(100, reader.RegisterData[0, 1]);
            frames.Next();
            Assert.Equal(201, frames.CurrentFrame.GetValue(40001));
            frames.Next();
            // A third Next goes past the last frame and stays on it, at T0 + 2 s.
            frames.Next();
            Assert.Equal(T0.AddSeconds(2), frames.CurrentFrame.TimeStamp);
            // One step back from the last frame gives the second frame, value 101.
            frames.Previous();
            Assert.Equal(101, frames.CurrentFrame.GetValue(40000));
            frames.Seek(T0);
            Assert.Equal(100, frames.CurrentFrame.GetValue(40000));
            frames.Seek(T0.AddSeconds(2));
            Assert.Equal(102, frames.CurrentFrame.GetValue(40000));
            Assert.Equal(102, reader.RegisterData[0, 1]);
            Assert.Contains(YentaDataStreamEventType.YentaDataStreamExtractStart, extraction);
            Assert.Contains(YentaDataStreamEventType.YentaDataStreamExtractStop, extraction);

            reader.SetBraleRioStreams(reader.Identification.FindCompressor("SN2"));
            Assert.Equal(7, reader.CurrentReadData.CurrentFrame.GetValue(40010));
            // Write frames are loaded with ReadAll before FrameList is checked.
            reader.CurrentWriteData.ReadAll();
            var write = Assert.Single(reader.CurrentWriteData.FrameList);
            Assert.Equal(WriteType.MultipleRegister, write.WriteType);
            Assert.Equal(40100, write.StartAddress);
            Assert.Equal(new ushort[] { 5, 6, 7 }, write.Values);
            Assert.Equal(T0.AddSeconds(1), write.TimeStamp);
            // Releases the reader's streams and work directory.
            reader.Deinitialize();
        }

        [Fact]
        public void LongRecordingBrowsesBeyondTheCachedFrames()
        {
            // 2600 one-register frames, far more than the reader caches at once.
            const int N = 2600;
            var writer = new YentaFileWriter(Path.Combine(dir, "rec"));
            writer.AddChiller(1);
            writer.SelectChiller(1);
            writer.AddCompressor(1, "SN1");
            writer.SelectCompressor("SN1");
            writer.InitializeReadRecording(40000);
            for (int i = 0; i < N; i++)
                writer.WriteReadFrame(T0.AddSeconds(i), new ushort[,] { { 40000, (ushort)i } });
            writer.StopRecording();
            string path = Path.Combine(dir, "long.yenta");
            writer.Save(path);
            while (writer.HasPendingWorkers)
                Thread.Sleep(20);

            var reader = new YentaFileReader(path, Path.Combine(dir, "play"));
            var reached = new List<DateTime>();
            // Keeps the recorded time that each extraction progress event reports.
            reader.DecompressionProgressUpdate += a => { if (a.EventType == YentaDataStreamEventType.YentaDataStreamExtractProgress) lock (reached) reached.Add(a.EndTime); };
            reader.SetBraleRioStreams(reader.Identification.FindCompressor("SN1"));
            // The data is over 64 KiB, so extraction reports a recorded time part way.
            lock (reached) Assert.Contains(reached, t => t >= T0);
            var frames = reader.CurrentReadData;
            // Steps forward through every frame, then back, checking each value along the way.
            for (int i = 1; i < N; i++)
            {
                frames.Next();
                Assert.Equal(i, frames.CurrentFrame.GetValue(40000));
            }
            for (int i = N - 2; i >= 0; i--)
            {
                frames.Previous();
                Assert.Equal(i, frames.CurrentFrame.GetValue(40000));
            }
            // Seeks into the middle, then walks 100 frames back to 1401 and 300 forward to 1701,
            // crossing the cached range both ways.
            frames.Seek(T0.AddSeconds(1501));
            Assert.Equal(1501, frames.CurrentFrame.GetValue(40000));
            for (int i = 0; i < 100; i++)
                frames.Previous();
            Assert.Equal(1401, frames.CurrentFrame.GetValue(40000));
            for (int i = 0; i < 300; i++)
                frames.Next();
            Assert.Equal(1701, frames.CurrentFrame.GetValue(40000));
            // A seek near the start leaves blank frames before the first row, which Previous does not enter.
            frames.Seek(T0.AddSeconds(5));
            for (int i = 0; i < 10; i++)
                frames.Previous();
            Assert.Equal(T0, frames.CurrentFrame.TimeStamp);
            reader.Deinitialize();
        }

        [Fact]
        public void CancellingWhileACompressorOpensEndsItsWait()
        {
            var reader = new YentaFileReader(Record("d"), Path.Combine(dir, "play"));
            var started = new ManualResetEventSlim();
            // The handler blocks for good when extraction starts, so the open can only end through
            // cancellation.
            reader.DecompressionProgressUpdate += a =>
            {
                if (a.EventType == YentaDataStreamEventType.YentaDataStreamExtractStart)
                {
                    started.Set();
                    Thread.Sleep(Timeout.Infinite);
                }
            };
            // Any exception from the cancelled open is swallowed, because the test checks only
            // that the task finishes.
            var open = Task.Run(() => { try { reader.SetBraleRioStreams(reader.Identification.FindCompressor("SN1")); } catch (Exception) { } });
            Assert.True(started.Wait(10000));
            // Cancelling the work threads must release the blocked open within ten seconds.
            reader.CancelWorkThreads();
            Assert.True(open.Wait(10000));
            reader.Deinitialize();
        }

        [Fact]
        public void MissingCompressorIsReported()
        {
            var reader = new YentaFileReader(Record("b"), Path.Combine(dir, "play"));
            Assert.NotNull(reader.Identification.FindCompressor("SN2"));
            // A serial that was never recorded gives null and not an exception.
            Assert.Null(reader.Identification.FindCompressor("SN3"));
            reader.Deinitialize();
        }

        [Fact]
        public void SavingTwiceReplacesTheFileAndReportsProgress()
        {
            string path = Record("c");
            // Saves the same recording to the same path again, replacing the first file.
            Record("c");
            lock (compression)
            {
                Assert.Contains(YentaDataStreamEventType.YentaDataStreamStart, compression);
                Assert.Contains(YentaDataStreamEventType.YentaDataStreamProgress, compression);
                // One End event per save.
                Assert.Equal(2, compression.FindAll(e => e == YentaDataStreamEventType.YentaDataStreamEnd).Count);
            }
            var reader = new YentaFileReader(path, Path.Combine(dir, "play"));
            Assert.NotNull(reader.Identification.FindCompressor("SN1"));
            reader.Deinitialize();
        }
    }
}
