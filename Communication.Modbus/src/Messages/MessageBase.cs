using System;

namespace Communication.Modbus.Messages
{
    /// <summary>
    /// Represents a Modbus message.
    /// </summary>
    public class MessageBase
    {
        #region Constants
        /// <summary>
        /// Offset to the SlaveAddress in a Modbus message.
        /// </summary>
        public const ushort OFFSET_SLAVEADDRESS = 0;
        /// <summary>
        /// Offset to the FunctionCode in a Modbus message.
        /// </summary>
        public const ushort OFFSET_FUNCTIONCODE = 1;
        /// <summary>
        /// Offset to the <see cref="ModbusExceptionCode"/> in a Modbus message.
        /// </summary>
        public const ushort OFFSET_EXCEPTIONCODE = 2;
        /// <summary>
        /// Maximum size of a Modbus message.
        /// </summary>
        public const ushort MAX_OFFSET = 0x100; // 256: the largest RTU frame (slave, PDU of 253, CRC); a 125-register read reply is 255.
        /// <summary>
        /// Minimumsize of a Modbus message.
        /// </summary>
        public const ushort MIN_OFFSET = 0x01; // 1, this is not in the literature, just assumed it was the min size we should always receive.
        /// <summary>
        /// Size of CRC in Modbus Serial message.
        /// </summary>
        public const int SIZE_CRC = 2;
        /// <summary>
        /// Minimum message size (I believe) for Modbus is:
        /// SlaveID + FunctionCode + One Byte Data. We will use this to validate
        /// input messages before constructing them.
        /// </summary>
        public const ushort SIZE_MESSAGE_MINIMUM = 0x02;
        #endregion

        #region Variables
        private byte[] rawMessage;
        #endregion

        #region Properties


        /// <summary>
        /// Gets the CRC of the current message.
        /// </summary>
        public ushort CRC
        {
          get 
          {
            // Reads the last two bytes little-endian, as the Modbus RTU CRC is sent low byte
            // first; a frame ending 0x12 0x34 gives 0x3412.
            return BitConverter.ToUInt16(RawMessage, RawMessage.Length - SIZE_CRC);
          }
        }
        /// <summary>
        /// Gets or sets the function code of the message.
        /// </summary>
        public ModbusFunction FunctionCode
        {
            get
            { 
              // END stands for "no function code", returned when the frame is too short to hold
              // one.
              ModbusFunction theModbusFunction = ModbusFunction.END;

              // Guards the index; RawMessage's own setter already requires 2 bytes or more.
              if (RawMessage.Length > MessageBase.OFFSET_FUNCTIONCODE)
              {
                theModbusFunction = (ModbusFunction)RawMessage[MessageBase.OFFSET_FUNCTIONCODE];
              }
              return theModbusFunction;
            }
            set
            {
              // No length check here, so this throws if RawMessage is still unset.
              this.RawMessage[MessageBase.OFFSET_FUNCTIONCODE] = (byte)value;
            }
        }
        /// <summary>
        /// Gets the size of the message.
        /// </summary>
        public int Length
        {
            get
            {
                return RawMessage.Length;
            }
        }
        /// <summary>
        /// Gets the message size based on the supplied data.
        /// </summary>
        /// <returns>The size of the message.</returns>
        protected virtual int MessageSize
        {
            // The minimum 1 plus CRC 2 gives 3; subclasses add their own fields.
            get { return MIN_OFFSET + SIZE_CRC; }
        }

        /// <summary>
        /// Gets or sets the raw message bytes.
        /// </summary>
        public byte[] RawMessage
        {
            get
            {
                return rawMessage;
            }
            set
            {
                // Guard statements (Pre-conditions)
                if (value == null)
                    throw new ArgumentNullException("RawMessage");
                // Fewer than 2 bytes cannot carry both the slave address and the function code.
                if (value.Length < SIZE_MESSAGE_MINIMUM)
                    throw new ArgumentOutOfRangeException("RawMessage");
                // MAX_OFFSET is 256, so 256 bytes are accepted and 257 are refused.
                if (value.Length > MAX_OFFSET)
                    throw new ArgumentOutOfRangeException("RawMessage");

                // Keeps the caller's array itself, so later changes to that array alter this
                // message.
                this.rawMessage = value;
            }
        }

        /// <summary>
        /// Gets or sets the slave address of the message.
        /// </summary>
        public byte SlaveAddress
        {
            get
            {
              // Throws NullReferenceException until RawMessage has been set.
              return RawMessage[MessageBase.OFFSET_SLAVEADDRESS];
            }
            set
            {
              RawMessage[MessageBase.OFFSET_SLAVEADDRESS] = value;
            }
        }
        #endregion

        /// <summary>
        /// Computes the Modbus RTU CRC-16 (polynomial 0xA001 reflected, start 0xFFFF) of the
        /// first <paramref name="count"/> bytes; it is sent low byte first, as <see cref="CRC"/> reads it.
        /// </summary>
        public static ushort CalculateCRC(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
            }
            return crc;
        }
    }
}
