namespace BraleRio.Remote
{
    /// <summary>
    /// Data server function.
    /// </summary>
    public enum ServerFunction:byte
    { 
        /// <summary>
        /// Open serial port.
        /// </summary>
        SerialPortOpen = 1,
        /// <summary>
        /// Close serial port.
        /// </summary>
        SerialPortClose,
        /// <summary>
        /// Get connected and available port list.
        /// </summary>
        SerialPortList,

        /// <summary>
        /// Implicitly numbered after SerialPortList, giving 4 and 5; inserting a member above
        /// shifts these values.
        /// </summary>
        CompressorRecent,
        CompressorDetect,
        /// <summary>
        /// Single bit values: Disconnect is 64 and Error is 128, and ErrorSerialPortClosed keeps
        /// the error bit set.
        /// </summary>
        Disconnect = 0b0100_0000,
        Error = 0b1000_0000,
        ErrorSerialPortClosed = 0b1000_0010,
        ErrorNoResponse = 0xc0,
    }
}
