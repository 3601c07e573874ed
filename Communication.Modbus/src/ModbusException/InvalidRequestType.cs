namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Why a request was refused before it was sent.
    /// </summary>
    public enum InvalidRequestType
    {
        /// <summary>
        /// The number of registers is 0 or more than one Modbus request allows.
        /// </summary>
        InvalidQuantity,
    }
}
