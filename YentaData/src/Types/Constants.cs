namespace YentaData.Constants
{
    /// <summary>
    /// How a write frame wrote its registers: DoubleRegister writes the start address and the one
    /// after it, MultipleRegister writes from the start address through the values given.
    /// </summary>
    public enum WriteType
    {
        MultipleRegister,
        DoubleRegister
    }
}

namespace Yenta.Data
{
    /// <summary>
    /// Lengths and character codes used when a time stamp is read from raw frame data.
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Length of a yyyyMMddHHmmssfff time stamp.
        /// </summary>
        public const int LENGTH_TIMESTAMP = 17;
        public const byte CODE_TIRET = (byte)'-';
        public const byte CODE_DOUBLE_DOT = (byte)':';
        public const byte CODE_LETTER_T = (byte)'T';
    }
}
