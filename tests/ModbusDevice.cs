using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in compressor device (stubs/device.py) on a free 127.0.0.1 port and a
    /// pseudo-terminal, and stops it on Dispose. Use as an xunit class fixture; for another
    /// register file, derive a fixture that calls the protected constructor.
    /// </summary>
    public class ModbusDevice : IDisposable
    {
        private readonly Process process;

        public int TcpPort { get; private set; }
        public string PtyPath { get; private set; }

        public ModbusDevice()
            : this(Path.Combine(StubsDirectory, "registers.txt"), "--bad-crc " + BadCrcAddress)
        {
        }

        protected ModbusDevice(string registerFile, string options)
        {
            ProcessStartInfo start = new ProcessStartInfo("python3",
                string.Format("\"{0}\" \"{1}\" --port 0 {2}", Path.Combine(StubsDirectory, "device.py"), registerFile, options));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            // "TCP 127.0.0.1 <port>" then "PTY <path>".
            TcpPort = int.Parse(process.StandardOutput.ReadLine().Split(' ')[2]);
            PtyPath = process.StandardOutput.ReadLine().Substring("PTY ".Length);
        }

        /// <summary>
        /// RTU replies to reads starting here carry a wrong CRC (default fixture only).
        /// </summary>
        public const ushort BadCrcAddress = 40025;

        /// <summary>
        /// The repository's stubs/ folder, found upwards from the test assembly.
        /// </summary>
        public static string StubsDirectory
        {
            get
            {
                for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    string stubs = Path.Combine(dir.FullName, "stubs");
                    if (File.Exists(Path.Combine(stubs, "device.py")))
                        return stubs;
                }
                throw new DirectoryNotFoundException("stubs/device.py not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }
}
