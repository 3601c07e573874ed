using System;
using Communication.Modbus.Messages;
using Communication.Modbus.ModbusException;

namespace Communication.Modbus
{
    /// <summary>
    /// A Modbus master link (TCP or serial RTU) to one slave device: holding register reads
    /// (function 3) and writes (functions 6 and 16).
    /// </summary>
    /// <remarks>
    /// Register addresses are sent as given, in the 4xxxx numbers the model names them by
    /// (e.g. 40021 goes out as 40021); no offset is taken off.
    /// </remarks>
    public abstract class ModbusConnectionBase
    {
        #region Constants
        /// <summary>
        /// Most registers one function 3 request may read.
        /// </summary>
        public const ushort MAX_READ_QUANTITY = 125;
        /// <summary>
        /// Most registers one function 16 request may write.
        /// </summary>
        public const ushort MAX_WRITE_QUANTITY = 123;
        /// <summary>
        /// Slave address used until one is set.
        /// </summary>
        public const byte DEFAULT_SLAVEADDRESS = 1;
        #endregion

        #region Private Members
        private readonly object transactionLock = new object();
        private byte slaveAddress = DEFAULT_SLAVEADDRESS;
        #endregion

        #region Abstract Members
        public abstract bool IsConnected { get; }
        public abstract bool IsDisconnected { get; }
        public abstract string ConnectionInformation { get; }
        public abstract int ReadTimeout { get; set; }
        public abstract int WriteTimeout { get; set; }

        /// <summary>
        /// Opens the link.
        /// </summary>
        /// <exception cref="NoConnectionException">The link cannot be opened.</exception>
        public abstract void Open();
        /// <summary>
        /// Closes the link.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Sends a request (slave address, function, data and a 2-byte CRC, low byte first) and
        /// returns the whole reply message as received from the link.
        /// </summary>
        protected abstract byte[] SendReceive(byte[] request);
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets the address of the slave device the requests go to.
        /// </summary>
        public byte SlaveAddress
        {
            get { return slaveAddress; }
            set { slaveAddress = value; }
        }

        /// <summary>
        /// Reads <paramref name="count"/> holding registers from <paramref name="address"/> on (function 3).
        /// </summary>
        public ushort[] ReadHoldingRegisters(ushort address, ushort count)
        {
            if (count < 1 || count > MAX_READ_QUANTITY)
                throw new InvalidRequestException(InvalidRequestType.InvalidQuantity);

            ReadRequest request = new ReadRequest();
            request.RawMessage = new byte[ReadRequest.OFFSET_QUANTITY + sizeof(ushort) + MessageBase.SIZE_CRC];
            request.FunctionCode = ModbusFunction.ReadHoldingRegisters;
            request.BaseAddress = address;
            request.Quantity = count;

            ReadResponse response = new ReadResponse();
            response.RawMessage = Transact(request);
            ushort[] data = response.DataWords;
            if (response.ByteCount != count * sizeof(ushort) || data.Length != count)
                throw new InvalidResponseException(response, string.Format("{0} registers asked, {1} bytes returned.", count, response.ByteCount));
            return data;
        }

        /// <summary>
        /// Writes one holding register (function 6).
        /// </summary>
        public void PresetSingleRegister(ushort address, ushort value)
        {
            WriteMessageResponse request = new WriteMessageResponse(ModbusFunction.PresetSingleRegister);
            request.BaseAddress = address;
            request.Value = value;

            WriteMessageResponse response = new WriteMessageResponse();
            response.RawMessage = Transact(request);
            if (response.BaseAddress != address || response.Value != value)
                throw new InvalidResponseException(response, "the reply does not echo the register written.");
        }

        /// <summary>
        /// Writes consecutive holding registers from <paramref name="address"/> on (function 16).
        /// </summary>
        public void PresetMultipleRegisters(ushort address, ushort[] values)
        {
            if (values.Length < 1 || values.Length > MAX_WRITE_QUANTITY)
                throw new InvalidRequestException(InvalidRequestType.InvalidQuantity);

            // The request starts like a read request (address, quantity), then byte count and data.
            int dataOffset = ReadRequest.OFFSET_QUANTITY + sizeof(ushort) + 1;
            ReadRequest request = new ReadRequest();
            request.RawMessage = new byte[dataOffset + values.Length * sizeof(ushort) + MessageBase.SIZE_CRC];
            request.FunctionCode = ModbusFunction.PresetMultipleRegisters;
            request.BaseAddress = address;
            request.Quantity = (ushort)values.Length;
            request.RawMessage[dataOffset - 1] = (byte)(values.Length * sizeof(ushort));
            for (int index = 0; index < values.Length; index++)
            {
                request.RawMessage[dataOffset + index * 2] = (byte)(values[index] >> 8);
                request.RawMessage[dataOffset + index * 2 + 1] = (byte)values[index];
            }

            // The reply carries the address and the quantity written where a function 6 reply has its value.
            WriteMessageResponse response = new WriteMessageResponse();
            response.RawMessage = Transact(request);
            if (response.BaseAddress != address || response.Value != values.Length)
                throw new InvalidResponseException(response, "the reply does not echo the registers written.");
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fills in the slave address and CRC, sends the request and checks that the reply
        /// answers it; a device exception reply raises <see cref="ErrorResponseException"/>.
        /// </summary>
        private byte[] Transact(MessageBase request)
        {
            byte[] raw = request.RawMessage;
            request.SlaveAddress = SlaveAddress;
            ushort crc = MessageBase.CalculateCRC(raw, raw.Length - MessageBase.SIZE_CRC);
            raw[raw.Length - 2] = (byte)crc;
            raw[raw.Length - 1] = (byte)(crc >> 8);

            byte[] reply;
            lock (transactionLock)
            {
                if (IsDisconnected)
                    throw new NoConnectionException();
                reply = SendReceive(raw);
            }

            MessageBase response = new MessageBase();
            response.RawMessage = reply;
            if (reply.Length <= MessageBase.OFFSET_EXCEPTIONCODE)
                throw new InvalidResponseException(response, "the reply is too short.");
            if (response.SlaveAddress != request.SlaveAddress)
                throw new InvalidResponseException(response, string.Format("reply from slave {0}, request to slave {1}.", response.SlaveAddress, request.SlaveAddress));
            if ((byte)response.FunctionCode == ((byte)request.FunctionCode | 0x80))
                throw new ErrorResponseException(response.FunctionCode, (ModbusExceptionCode)reply[MessageBase.OFFSET_EXCEPTIONCODE]);
            if (response.FunctionCode != request.FunctionCode)
                throw new InvalidResponseException(response, string.Format("reply to function {0}, request of function {1}.", (byte)response.FunctionCode, (byte)request.FunctionCode));
            return reply;
        }
        #endregion
    }
}
