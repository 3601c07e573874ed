namespace Communication.Modbus
{
    /// <summary>
    /// Modbus function codes; a reply carries the request's code with 0x80 set when the device
    /// answers with an exception.
    /// </summary>
    public enum ModbusFunction : byte
    {
        /// <summary>
        /// No function code (the frame is too short to hold one).
        /// </summary>
        END = 0x00,
        /// <summary>
        /// Read Holding Registers.
        /// </summary>
        ReadHoldingRegisters = 0x03,
        /// <summary>
        /// Preset (write) Single Register.
        /// </summary>
        PresetSingleRegister = 0x06,
        /// <summary>
        /// Read Exception Status.
        /// </summary>
        ReadExceptionStatus = 0x07,
        /// <summary>
        /// Preset (write) Multiple Registers.
        /// </summary>
        PresetMultipleRegisters = 0x10,
    }
}
