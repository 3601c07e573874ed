using System;
using System.IO;
using System.IO.Ports;
using BraleRio.Model;
using Communication.Modbus.Messages;
using Communication.Modbus.ModbusException;

namespace Communication.Modbus
{
    /// <summary>
    /// Modbus Master over a Serial connection. 
    /// </summary>
    public class ModbusSerialConnection : ModbusConnectionBase
    {
        #region Private and Protected Members
        /// <summary>
        /// Private lock object guarding every access to serialPort, so property reads and writes
        /// from several threads don't interleave.
        /// </summary>
        private object serialPortLock = new object();
        #endregion

        #region Constants
        /// <summary>
        /// Read Timeout used for the <see cref="TimeoutException"/> on the serial port
        /// for this class.
        /// </summary>
        public const int TIMEOUT_READ = 1000;
        /// <summary>
        /// Write Timeout used for the <see cref="TimeoutException"/> on the serial port
        /// for this class.
        /// </summary>
        public const int TIMEOUT_WRITE = 1000;
        /// <summary>
        /// Time used when searching the ports for a Modbus device to check for a timeout.
        /// </summary>
        public const int TIMEOUT_SEARCH = 100;
        #endregion

        #region Serial Port
        /// <summary>
        /// One port per connection, created at construction; the settings below write straight
        /// through to it.
        /// </summary>
        private SerialPort serialPort = new SerialPort();
        #endregion

        #region Public Members
        /// <summary>
        /// Gets the available ports.
        /// </summary>
        public static string[] AvailablePorts
        {
            // Static and unlocked because it only lists system port names and touches no instance
            // state.
            get { return SerialPort.GetPortNames(); }
        }
        #endregion

        #region Implements ModbusConnectionBase
        /// <summary>
        /// Gets a value indicating whether this connection is
        /// connecting or connected.
        /// </summary>
        /// <returns><c>true</c> if this connection is connecting or connected.</returns>
        public override bool IsConnected
        {
            // Copied out under the lock so the open state is read atomically against the setters.
            get
            {
                bool isConnected;
                lock (serialPortLock)
                {
                    isConnected = serialPort.IsOpen;
                }
                return isConnected;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this connection is not
        /// connected. 
        /// </summary>
        /// <returns><c>true</c> if this connection is not connected.</returns>
        public override bool IsDisconnected
        {
            // Calls IsConnected, which takes the same lock again; C# monitors are re-entrant, so
            // this cannot deadlock on one thread.
            get
            {
                bool isDisconnected;
                lock (serialPortLock)
                {
                    isDisconnected = !IsConnected;
                }
                return isDisconnected;
            }
        }

        /// <summary>
        /// Gets the connection information. 
        /// </summary>
        /// <value>The connection information.</value>
        public override string ConnectionInformation
        {
            // Gives the port name only, read through the locked PortName property.
            get
            {
                return PortName;
            }
        }

        /// <summary>
        /// Gets or sets the read timeout.
        /// </summary>
        public override int ReadTimeout
        {
            // In milliseconds; starts at TIMEOUT_READ (1000) from the constructor.
            get
            {
                int readTimeout;
                lock (serialPortLock)
                {
                    readTimeout = serialPort.ReadTimeout;
                }
                return readTimeout;
            }
            set
            {
                lock (serialPortLock)
                {
                    serialPort.ReadTimeout = value;
                }
            }
        }

        /// <summary>
        /// Opens the serial port named by <see cref="PortName"/>.
        /// </summary>
        public override void Open()
        {
            lock (serialPortLock)
            {
                try
                {
                    serialPort.Open();
                }
                catch (IOException e)
                {
                    throw new NoConnectionException(e);
                }
            }
        }

        /// <summary>
        /// Closes the serial port.
        /// </summary>
        public override void Close()
        {
            lock (serialPortLock)
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// Sends the RTU request and reads its reply, whose length follows from its function
        /// code, then checks the reply's CRC.
        /// </summary>
        protected override byte[] SendReceive(byte[] request)
        {
            byte[] reply = new byte[MessageBase.MAX_OFFSET];
            int length;
            lock (serialPortLock)
            {
                try
                {
                    serialPort.Write(request, 0, request.Length);
                    // Slave address, function code and the first data byte.
                    ReadFully(reply, 0, 3);
                    length = ReplyLength(reply);
                    ReadFully(reply, 3, length - 3);
                }
                catch (TimeoutException e)
                {
                    throw new ModbusTimeoutException(e);
                }
                catch (IOException e)
                {
                    throw new NoConnectionException(e);
                }
            }
            Array.Resize(ref reply, length);

            MessageBase response = new MessageBase();
            response.RawMessage = reply;
            ushort expectedCRC = MessageBase.CalculateCRC(reply, length - MessageBase.SIZE_CRC);
            if (response.CRC != expectedCRC)
                throw new CRCMismatchException(expectedCRC, response.CRC);
            return reply;
        }

        /// <summary>
        /// Length of an RTU reply from its first three bytes: an exception reply is 5 bytes,
        /// a function 3 reply 5 plus its byte count, a function 6 or 16 reply 8.
        /// </summary>
        private static int ReplyLength(byte[] head)
        {
            ModbusFunction function = (ModbusFunction)head[MessageBase.OFFSET_FUNCTIONCODE];
            if (((byte)function & 0x80) != 0)
                return MessageBase.OFFSET_EXCEPTIONCODE + 1 + MessageBase.SIZE_CRC;
            if (function == ModbusFunction.ReadHoldingRegisters)
                return ReadResponse.OFFSET_DATA + head[ReadResponse.OFFSET_BYTECOUNT] + MessageBase.SIZE_CRC;
            if (function == ModbusFunction.PresetSingleRegister || function == ModbusFunction.PresetMultipleRegisters)
                return WriteMessageResponse.OFFSET_VALUE + sizeof(ushort) + MessageBase.SIZE_CRC;
            MessageBase received = new MessageBase();
            received.RawMessage = new byte[] { head[0], head[1], head[2] };
            throw new InvalidResponseException(received, "unknown function code in the reply.");
        }

        private void ReadFully(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read = serialPort.Read(buffer, offset, count);
                offset += read;
                count -= read;
            }
        }
        #endregion

        #region Serial Port Members
        /// <summary>
        /// Gets or sets the name of the serial port.
        /// </summary>
        /// <value>The name of the port.</value>
        public string PortName
        {
            // Read under the lock like the other settings, so a concurrent change is never
            // half-seen.
            get
            {
                string portName;
                lock (serialPortLock)
                {
                    portName = serialPort.PortName;
                }
                return portName;
            }
            // SerialPort refuses a new name while the port is open, so set this before opening.
            set
            {
                lock (serialPortLock)
                {
                    serialPort.PortName = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the baud rate.
        /// </summary>
        /// <value>The baud rate.</value>
        public int BaudRate
        {
            get
            {
                int baudRate;
                lock (serialPortLock)
                {
                    baudRate = serialPort.BaudRate;
                }
                return baudRate;
            }
            // SerialPort rejects a value of zero or less by throwing.
            set
            {
                lock (serialPortLock)
                {
                    serialPort.BaudRate = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the parity.
        /// </summary>
        /// <value>The parity.</value>
        public Parity Parity
        {
            get
            {
                Parity parity;
                lock (serialPortLock)
                {
                    parity = serialPort.Parity;
                }
                return parity;
            }
            set
            {
                lock (serialPortLock)
                {
                    serialPort.Parity = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the stop bits.
        /// </summary>
        /// <value>The stop bits.</value>
        public StopBits StopBits
        {
            get
            {
                StopBits stopBits;
                lock (serialPortLock)
                {
                    stopBits = serialPort.StopBits;
                }
                return stopBits;
            }
            set
            {
                lock (serialPortLock)
                {
                    serialPort.StopBits = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the data bits.
        /// </summary>
        /// <value>The data bits.</value>
        public byte DataBits
        {
            // The port keeps data bits as int; the narrowing cast is lossless for the values
            // SerialPort accepts.
            get
            {
                byte dataBits;
                lock (serialPortLock)
                {
                    dataBits = (byte)serialPort.DataBits;
                }
                return dataBits;
            }
            // SerialPort accepts only 5 to 8, so other byte values throw when assigned.
            set
            {
                lock (serialPortLock)
                {
                    serialPort.DataBits = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the write timeout.
        /// </summary>
        public override int WriteTimeout
        {
            // Also in milliseconds; starts at TIMEOUT_WRITE (1000).
            get
            {
                int writeTimeout;
                lock (serialPortLock)
                {
                    writeTimeout = serialPort.WriteTimeout;
                }
                return writeTimeout;
            }
            set
            {
                lock (serialPortLock)
                {
                    serialPort.WriteTimeout = value;
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ModbusSerialConnection"/> class.
        /// </summary>
        public ModbusSerialConnection()
        {
            // The timeouts are set before any caller can open the port, so a silent device raises
            // TimeoutException after 1000 ms rather than blocking forever.
            serialPort.ReadTimeout = TIMEOUT_READ;
            serialPort.WriteTimeout = TIMEOUT_WRITE;
        }
        #endregion
    }

}
