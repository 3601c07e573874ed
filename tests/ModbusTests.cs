/*
 * Tests the Modbus client against one device that the whole class shares through IClassFixture. It
 * covers holding-register reads and writes over TCP and over serial RTU on a pseudo-terminal,
 * device exception replies, requests refused before they are sent, timeouts and lost links,
 * decoding of raw request and response frames, and XML round-tripping of the client list. Each
 * link test opens its own connection through OpenTcp or OpenSerial and closes it in a finally
 * block, so a failed assertion does not leave the link open.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using Communication.Modbus;
using Communication.Modbus.Messages;
using Communication.Modbus.ModbusException;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares one device instance, created once for the class, across every test in it.
    /// </summary>
    public class ModbusTests : IClassFixture<ModbusDevice>
    {
        private readonly ModbusDevice device;

        public ModbusTests(ModbusDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// Connects to the device's TCP port on loopback and opens the link; the caller must Close
        /// it.
        /// </summary>
        private ModbusTcpConnection OpenTcp()
        {
            ModbusTcpConnection connection = new ModbusTcpConnection("127.0.0.1", device.TcpPort);
            connection.Open();
            return connection;
        }

        private ModbusSerialConnection OpenSerial()
        {
            // Stops the test with the setup instruction in the message before any serial port is
            // touched, when LD_PRELOAD does not mention the shim.
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim"),
                "Mono's SerialPort needs the pty shim: run the tests with LD_PRELOAD=<repo>/stubs/ptyshim.so");
            ModbusSerialConnection connection = new ModbusSerialConnection();
            // PortName must be set before Open, because the connection opens the device's
            // pseudo-terminal path.
            connection.PortName = device.PtyPath;
            connection.Open();
            return connection;
        }

        [Fact]
        public void Tcp_ReadsAndWritesHoldingRegisters()
        {
            ModbusTcpConnection connection = OpenTcp();
            try
            {
                Assert.True(connection.IsConnected);
                // The device holds these three values at 40021 to 40023; 0x9ABC checks that a word
                // above 0x7FFF comes back as an unsigned value.
                Assert.Equal(new ushort[] { 1234, 5678, 0x9ABC }, connection.ReadHoldingRegisters(40021, 3));

                // Writes through both the single-register and the multiple-register function and
                // then reads each back, so both write paths are checked against the device.
                connection.PresetSingleRegister(40024, 4321);
                connection.PresetMultipleRegisters(40001, new ushort[] { 11, 0xFF22 });
                Assert.Equal(new ushort[] { 4321 }, connection.ReadHoldingRegisters(40024, 1));
                Assert.Equal(new ushort[] { 11, 0xFF22 }, connection.ReadHoldingRegisters(40001, 2));
            }
            finally
            {
                connection.Close();
            }
        }

        [Fact]
        public void Tcp_DeviceExceptionReply_RaisesErrorResponse()
        {
            ModbusTcpConnection connection = OpenTcp();
            try
            {
                // Address 30000 is outside the range the device serves, so the device answers with
                // an exception reply and not with data.
                ErrorResponseException e = Assert.Throws<ErrorResponseException>(() => connection.ReadHoldingRegisters(30000, 1));
                Assert.Equal(ModbusExceptionCode.IllegalDataAddress, e.ExceptionCode);
                // 0x83 is read function 0x03 with the high bit set, which is how a Modbus reply
                // marks an exception.
                Assert.Equal(0x83, (byte)e.ResponseCode);
            }
            finally
            {
                connection.Close();
            }
        }

        [Fact]
        public void Request_OverModbusLimits_IsRefusedBeforeSending()
        {
            ModbusTcpConnection connection = OpenTcp();
            try
            {
                // One read may ask for at most 125 registers, so 126 is refused locally with
                // InvalidQuantity.
                Assert.Equal(InvalidRequestType.InvalidQuantity,
                    Assert.Throws<InvalidRequestException>(() => connection.ReadHoldingRegisters(40001, 126)).ErrorType);
                // A write of zero registers is refused as well.
                Assert.Throws<InvalidRequestException>(() => connection.PresetMultipleRegisters(40001, new ushort[0]));
                // The link is still usable.
                Assert.Equal(new ushort[] { 1234 }, connection.ReadHoldingRegisters(40021, 1));
            }
            finally
            {
                connection.Close();
            }
        }

        [Fact]
        public void Tcp_NoAnswerOrNoLink_RaiseModbusExceptions()
        {
            // A peer that accepts but never answers.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // below.
            silent.Start();
            try
            {
                int port = ((IPEndPoint)silent.LocalEndpoint).Port;
                ModbusTcpConnection connection = new ModbusTcpConnection("127.0.0.1", port);
                connection.Open();
                // The timeout is lowered after Open so that the unanswered read fails in 200 ms.
                connection.ReadTimeout = 200;
                Assert.Throws<ModbusTimeoutException>(() => connection.ReadHoldingRegisters(40021, 1));

                connection.Close();
                // After Close, a request raises NoConnectionException and not a socket error.
                Assert.True(connection.IsDisconnected);
                Assert.Throws<NoConnectionException>(() => connection.ReadHoldingRegisters(40021, 1));

                // With the listener stopped, nothing accepts the connection, and Open itself
                // raises NoConnectionException.
                silent.Stop();
                Assert.Throws<NoConnectionException>(() => new ModbusTcpConnection("127.0.0.1", port).Open());
            }
            finally
            {
                // Stop also runs here so the listener is released when an earlier assertion fails.
                silent.Stop();
            }
        }

        [Fact]
        public void Serial_ReadsAndWritesOverRtu()
        {
            ModbusSerialConnection connection = OpenSerial();
            try
            {
                Assert.Equal(new ushort[] { 1234, 5678, 0x9ABC }, connection.ReadHoldingRegisters(40021, 3));
                // Fills 40176 and 40177 with one multiple-register write and 40178 with a single
                // write; one read over all three then checks that the words land next to each
                // other in order.
                connection.PresetMultipleRegisters(40176, new ushort[] { 7, 8 });
                connection.PresetSingleRegister(40178, 9);
                Assert.Equal(new ushort[] { 7, 8, 9 }, connection.ReadHoldingRegisters(40176, 3));
            }
            finally
            {
                connection.Close();
            }
        }

        [Fact]
        public void Serial_BadCrcOrNoAnswer_RaiseModbusExceptions()
        {
            ModbusSerialConnection connection = OpenSerial();
            try
            {
                // The device answers reads of BadCrcAddress with a frame whose CRC does not match,
                // so the computed and received CRCs differ.
                CRCMismatchException crc = Assert.Throws<CRCMismatchException>(() => connection.ReadHoldingRegisters(ModbusDevice.BadCrcAddress, 1));
                Assert.NotEqual(crc.ExpectedCRC, crc.ReturnedCRC);

                // The device ignores frames for another slave, as an RTU slave does.
                connection.SlaveAddress = 7;
                // The timeout is shortened because no reply comes for slave 7.
                connection.ReadTimeout = 300;
                Assert.Throws<ModbusTimeoutException>(() => connection.ReadHoldingRegisters(40021, 1));
            }
            finally
            {
                connection.Close();
            }
        }

        [Fact]
        public void Messages_DecodeBigEndianFieldsAndCrc()
        {
            // RTU read request: slave 0x11, function 3, start address 0x006B, quantity 3, then two
            // CRC bytes left at zero for now.
            byte[] frame = { 0x11, 0x03, 0x00, 0x6B, 0x00, 0x03, 0, 0 };
            // The CRC covers only the first six bytes and excludes its own two.
            ushort crc = MessageBase.CalculateCRC(frame, 6);
            Assert.Equal(0x8776, crc);
            // The CRC is stored low byte first, as RTU frames carry it.
            frame[6] = (byte)crc;
            frame[7] = (byte)(crc >> 8);
            ReadRequest request = new ReadRequest { RawMessage = frame };
            // Multi-byte fields are big-endian, so the bytes 0x00 0x6B give 0x6B and 0x00 0x03
            // give 3.
            Assert.Equal(0x6B, request.BaseAddress);
            Assert.Equal(3, request.Quantity);
            // The CRC property reads the low-first bytes back as 0x8776.
            Assert.Equal(0x8776, request.CRC);

            // Byte count 6 gives three words: 0x02 0x2B, 0x00 0x00 and 0x00 0x64.
            ReadResponse response = new ReadResponse { RawMessage = new byte[] { 0x11, 0x03, 0x06, 0x02, 0x2B, 0x00, 0x00, 0x00, 0x64 } };
            Assert.Equal(new ushort[] { 0x022B, 0, 0x64 }, response.DataWords);

            // A 125-register RTU reply (255 bytes) fits in a message.
            byte[] longest = new byte[3 + 250 + 2];
            // The byte count at index 2 is 250, so 250 / 2 = 125 words; the 3-byte header plus
            // data plus 2-byte CRC is 255 bytes.
            longest[2] = 250;
            Assert.Equal(125, new ReadResponse { RawMessage = longest }.DataWords.Length);
        }

        [Fact]
        public void ModbusClientCollection_SavesAndLoadsXml()
        {
            ModbusClientCollection clients = new ModbusClientCollection();
            // StopBits is left unset so the round trip can be checked against its default.
            clients.Add(new ModbusClient { SerialPort = "/dev/ttyS1", BaudRate = 9600, SlaveAddress = 3, Parity = System.IO.Ports.Parity.Even });
            // ModbusClient is passed as an extra known type so the serializer handles the
            // collection's items.
            XmlSerializer serializer = new XmlSerializer(typeof(ModbusClientCollection), new[] { typeof(ModbusClient) });
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, clients);

            ModbusClientCollection loaded = (ModbusClientCollection)serializer.Deserialize(new StringReader(xml.ToString()));
            Assert.Single(loaded);
            Assert.Equal("/dev/ttyS1", loaded[0].SerialPort);
            Assert.Equal(9600, loaded[0].BaudRate);
            Assert.Equal(3, loaded[0].SlaveAddress);
            Assert.Equal(System.IO.Ports.Parity.Even, loaded[0].Parity);
            // A field that was never set comes back as DEFAULT_STOPBITS after loading.
            Assert.Equal(ModbusClient.DEFAULT_STOPBITS, loaded[0].StopBits);
        }
    }
}
