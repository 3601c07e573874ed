/*
 * Connects to a compressor over Modbus TCP, reads the register range 40001 to 49999 once, prints
 * four readings and the event log count, then records three frames of seven registers to a .yenta
 * file and reads its first frame back. Main owns the link and disconnects it on every path, while
 * Record and PrintFirstFrame only use it or the file. Exit codes are 2 for too few arguments, 1
 * for any exception and 0 on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BraleRio.Compressors;
using BraleRio.Model;
using BraleRio.Remote;
using Communication.Modbus;
using YentaData;
using YentaData.Types;

namespace Example
{
    /// <summary>
    /// Reaches a compressor over Modbus TCP, prints a few readings and its event log count, and
    /// records a few read frames to a .yenta file that it opens again.
    /// Usage: Example.exe HOST PORT [FILE.yenta]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Example.exe HOST PORT [FILE.yenta]");
                return 2;
            }
            // Without a third argument the file is example.yenta in the working directory, made
            // absolute before use.
            string fileName = Path.GetFullPath(args.Length > 2 ? args[2] : "example.yenta");
            Compressor_Full compressor = new Compressor_Full(new List<Register>());
            ModbusRemoteCompressor link = new ModbusRemoteCompressor(new ModbusTcpConnection(args[0], int.Parse(args[1])), compressor);
            try
            {
                link.Connect();
                link.PollingEnabled = false;
                link.UpdateRegisters(40001, 49999);

                Console.WriteLine("Discharge temperature: " + compressor.Control.DischargeTemperature.ValueText);
                Console.WriteLine("Control mode:          " + compressor.Control.ControlMode.ValueText);
                Console.WriteLine("Housing serial number: " + compressor.Identification.HousingSerial.ValueText);
                Console.WriteLine("Compressor clock:      " + compressor.Identification.RTC.ValueText);

                // Count is read only after InitializeLog has run over the link.
                compressor.History.EventLog.InitializeLog(link);
                Console.WriteLine("Event log entries:     " + compressor.History.EventLog.Count);

                ushort[] addresses = { 40029, 40034, 40035, 40036, 40177, 40178, 40179 };
                string serial = compressor.Identification.HousingSerial.ValueText;
                Record(link, compressor, serial, addresses, fileName);
                Console.WriteLine("Recorded " + fileName);
                PrintFirstFrame(fileName, serial, addresses);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                return 1;
            }
            finally
            {
                link.Disconnect();
            }
        }

        private static void Record(RemoteCompressorBase link, Compressor_Full compressor, string serial, ushort[] addresses, string fileName)
        {
            // The chiller and compressor are added and selected before InitializeReadRecording
            // sets the addresses the frames carry; the path given is a temporary working folder.
            YentaFileWriter writer = new YentaFileWriter(Path.Combine(Path.GetTempPath(), "example-record"));
            writer.AddChiller(1);
            writer.SelectChiller(1);
            writer.AddCompressor(1, serial);
            writer.SelectCompressor(serial);
            writer.InitializeReadRecording(addresses);
            for (int frame = 0; frame < 3; frame++)
            {
                // The addresses are ascending, so one range from the first (40029) to the last
                // (40179) refreshes all seven in a single call.
                link.UpdateRegisters(addresses[0], addresses[addresses.Length - 1]);
                // Each row pairs an address with the value just read; for example, row 0 holds
                // 40029 and its register value.
                ushort[,] pairs = new ushort[addresses.Length, 2];
                for (int i = 0; i < addresses.Length; i++)
                {
                    pairs[i, 0] = addresses[i];
                    pairs[i, 1] = compressor.GetRegisterByAddress(addresses[i]).Value;
                }
                writer.WriteReadFrame(DateTime.Now, pairs);
                Thread.Sleep(10);
            }
            writer.StopRecording();
            writer.Save(fileName);
            // Deinitialize is held back until the writer reports no pending workers, checking
            // every 50 ms.
            while (writer.HasPendingWorkers)
                Thread.Sleep(50);
            writer.Deinitialize();
        }

        private static void PrintFirstFrame(string fileName, string serial, ushort[] addresses)
        {
            YentaFileReader reader = new YentaFileReader(fileName, Path.Combine(Path.GetTempPath(), "example-play"), true);
            // The reader is pointed at the recorded compressor's streams, found by the serial
            // given to AddCompressor, before CurrentReadData is read.
            reader.SetBraleRioStreams(reader.Identification.FindCompressor(serial));
            ReadFrame first = reader.CurrentReadData.CurrentFrame;
            Console.Write("First frame " + first.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss.fff") + ":");
            foreach (ushort address in addresses)
                Console.Write(" " + address + "=" + first.GetValue(address));
            Console.WriteLine();
            reader.Deinitialize();
        }
    }
}
