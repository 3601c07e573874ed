using System;
using System.Xml.Serialization;
using System.Text;
using BraleRio.Model;

namespace Communication.Modbus.Messages
{
    /// <summary>
    /// Represents a Modbus Read Request message.
    /// </summary>
    public class ReadRequest : ReadWriteMessageBase
    {
        #region Constants
        /// <summary>
        /// Offset to the Count field.
        /// </summary>
        public const ushort OFFSET_QUANTITY = 0x4;
        #endregion

        #region MessageBase Implementation
        /// <summary>
        /// Gets the message size.
        /// </summary>
        /// <returns></returns>
        protected override int MessageSize
        {
            // Adds the 2-byte quantity to the 6 of the base, giving 8.
            get { return base.MessageSize + 2; }
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets the number of registers to read.
        /// </summary>
        public ushort Quantity
        {
          get
          {
            byte[] tempBytes = new byte[2];
            Array.Copy(RawMessage, OFFSET_QUANTITY, tempBytes, 0, 2);
            // Bytes 4 and 5, big-endian like BaseAddress.
            return (ushort)((tempBytes[0] << 8) | tempBytes[1]);
          }
          set
          {
            Array.Copy(new byte[] { (byte)(value >> 8), (byte)value }, 0, RawMessage, OFFSET_QUANTITY, 2);
          }
        }
        #endregion
    }
}
