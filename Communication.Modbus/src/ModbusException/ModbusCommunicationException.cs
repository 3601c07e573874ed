namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Kind of Modbus communication failure; 0xc0 plus the value gives the matching
    /// BraleRio.Remote.RemoteConnectionState error.
    /// </summary>
    public enum ModbusCommunicationException
    {
        CyclicRedundancyCheck = 3,
        Timeout = 4,
        InvalidResponse = 5,
        InvalidRequest = 6,
        NoConnection = 7,
    }
}
