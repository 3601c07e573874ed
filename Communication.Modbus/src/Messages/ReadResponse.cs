using System;
using System.Xml.Serialization;
using BraleRio.Model;
using Communication.Modbus.ModbusException;

namespace Communication.Modbus.Messages
{
    /// <summary>
    /// Represents a Modbus Read Response message.
    /// </summary>
    public class ReadResponse : MessageBase
    {
        #region Constants
        /// <summary>
        /// Offset to the Byte Count field.
        /// </summary>
        public const ushort OFFSET_BYTECOUNT = 0x02;
        /// <summary>
        /// Offset to the Data field.
        /// </summary>
        public const ushort OFFSET_DATA = 0x03;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the number of bytes in the response data.
        /// </summary>
        public byte ByteCount
        {
          get
          {
            // Byte 2 of the response, holding the data length in bytes.
            return RawMessage[OFFSET_BYTECOUNT];
          }
          set
          {
            RawMessage[OFFSET_BYTECOUNT] = value;
          }
        }

        /// <summary>
        /// Gets or sets the number of registers in the response data.
        /// </summary>
        public byte WordCount
        {
          get
          {
            // Integer division: a byte count of 7 gives 3 words, and the odd byte is dropped.
            return (byte)(RawMessage[OFFSET_BYTECOUNT] / sizeof(UInt16));
          }
          set
          {
            // Assigning 128 or more overflows the byte cast, because 128 * 2 = 256 wraps to 0.
            RawMessage[OFFSET_BYTECOUNT] = (byte)(value * sizeof(UInt16));
          }
        }

        /// <summary>
        /// Gets the data registers in the response.
        /// </summary>
        public ushort[] DataWords
        {
          get
          {
            int wordCount = WordCount;
            // Stops the count beyond what the frame holds: a 9-byte frame has (9-3)/2 = 3 words
            // available even if the count byte says more.
            int availableWords = (RawMessage.Length - OFFSET_DATA) / sizeof(UInt16);
            if (wordCount > availableWords)
            {
              wordCount = availableWords;
            }
            // Neither value can be negative for any frame the setter allows, so this only keeps
            // the array size from ever being negative.
            if (wordCount < 0)
            {
              wordCount = 0;
            }

            UInt16[] retData = new UInt16[wordCount];
            for (int index = 0; index < wordCount; index++)
            {
              // Any trailing CRC bytes are not excluded from availableWords, so a short byte count
              // is what keeps them out of the data.
              int offset = OFFSET_DATA + index * sizeof(UInt16);
              retData[index] = (UInt16)((RawMessage[offset] << 8) | RawMessage[offset + 1]);
            }
            
            return retData;
          }
        }
        #endregion
    }
}
