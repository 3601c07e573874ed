using System;
using System.Xml.Serialization;
using BraleRio.Model;

namespace Communication.Modbus.Messages
{
    /// <summary>
    /// Represents a Modbus message that contains Start Address and CRC.
    /// </summary>
    public class ReadWriteMessageBase : MessageBase
    {
        #region Constants
        /// <summary>
        /// Size of the base address in bytes.
        /// </summary>
        public static ushort ADDRESS_BASE_OFFSET = 2;
        /// <summary>
        /// Offset to the Starting Address for the Write Request.
        /// </summary>
        public const ushort OFFSET_ADDRESS = 0x02;
        #endregion

        #region Implements MessageBase
        /// <summary>
        /// Gets the message size based on the supplied data.
        /// </summary>
        /// <returns>The size of the message.</returns>
        protected override int MessageSize
        {
            // Works out to 1 + 1 + 2 + 2 = 6 bytes.
            get { return MIN_OFFSET + sizeof(byte) + ADDRESS_BASE_OFFSET + SIZE_CRC; }
        }
        #endregion

        /// <summary>
        /// Gets or sets the base address.
        /// </summary>
        public ushort BaseAddress
        {
          get
          {
            byte[] tempBytes = new byte[ADDRESS_BASE_OFFSET];
            Array.Copy(RawMessage, OFFSET_ADDRESS, tempBytes, 0, ADDRESS_BASE_OFFSET);
            // Modbus fields are big-endian: high byte first.
            return (ushort)((tempBytes[0] << 8) | tempBytes[1]);
          }
          set
          {
            // Writes bytes 2 and 3 in place, so the frame must already be long enough; Array.Copy
            // throws otherwise.
            Array.Copy(new byte[] { (byte)(value >> 8), (byte)value }, 0, RawMessage, OFFSET_ADDRESS, ADDRESS_BASE_OFFSET);
          }
        }

    }
}
