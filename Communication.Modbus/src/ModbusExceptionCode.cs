namespace Communication.Modbus
{
    /// <summary>
    /// Exception code a Modbus device returns in an exception reply.
    /// </summary>
    public enum ModbusExceptionCode : byte
    {
        IllegalFunction = 0x01,
        IllegalDataAddress = 0x02,
        IllegalDataValue = 0x03,
        SlaveDeviceFailure = 0x04,
        GatewayPathUnavailable = 0x0A,
        GatewayTargetFailedToRespond = 0x0B,
    }
}
