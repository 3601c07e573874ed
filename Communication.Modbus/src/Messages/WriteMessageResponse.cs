using System;
using System.Xml.Serialization;
using System.Text;
using Communication.Modbus.ModbusException;
using BraleRio.Model;

namespace Communication.Modbus.Messages
{
    /// <summary>
    /// Represents a Modbus Write Message response.
    /// </summary>
    /// <remarks>
    /// This message is sent as a response to a write request
    /// to report a successful write.
    /// </remarks>
    public class WriteMessageResponse : ReadWriteMessageBase
    {
        #region Constants
        /// <summary>
        /// Offset to the Value in a raw Write Message Response.
        /// </summary>
        public const ushort OFFSET_VALUE = 0x04;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes an empty message; set <see cref="MessageBase.RawMessage"/> before use.
        /// </summary>
        public WriteMessageResponse()
        {
        }

        /// <summary>
        /// Initializes a zeroed message of <see cref="MessageSize"/> bytes with the given function code.
        /// </summary>
        public WriteMessageResponse(ModbusFunction function)
        {
            RawMessage = new byte[MessageSize];
            FunctionCode = function;
        }
        #endregion

        #region Message Base Implementation
        /// <summary>
        /// Gets the size of the message.
        /// </summary>
        protected override int MessageSize
        {
            get {
              // The base's 6 bytes plus the 2-byte value: 8, as a function 6 or 16 reply (RTU).
              return MIN_OFFSET + sizeof(byte) + ADDRESS_BASE_OFFSET * sizeof(byte) + sizeof(ushort) + SIZE_CRC;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets or sets the value of the single register that was written.
        /// </summary>
        public ushort Value
        {
            get
            {
              ushort value;
              // The frame needs 6 bytes or more to hold a value; shorter ones read back as 0
              // instead of throwing.
              if (RawMessage.Length >= OFFSET_VALUE + sizeof(ushort))
              {
                value = (ushort)((RawMessage[OFFSET_VALUE] << 8) | RawMessage[OFFSET_VALUE + 1]);
              }
              else
              {
                 value = 0;
              }

              return value;
            }
            set
            {
              // Unlike the getter this is not guarded, so a frame shorter than 6 bytes throws.
              Array.Copy(new byte[] { (byte)(value >> 8), (byte)value }, 0, RawMessage, OFFSET_VALUE, sizeof(ushort));
            }
        }
        #endregion
    }
}
