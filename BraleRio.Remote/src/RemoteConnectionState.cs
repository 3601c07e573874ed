namespace BraleRio.Remote
{
    /// <summary>
    /// Backed by a byte, so every code fits in one byte; values from 128 up have the high bit set
    /// and mark errors, below 128 are progress states.
    /// </summary>
    public enum RemoteConnectionState:byte
    { 
        /// <summary>
        /// Zero is the default value, so an unset state reads as disconnected.
        /// </summary>
        Disconnected = 0,
        Connecting = 1,
        Disconnecting = 2,
        Starting = 3,
        Connected = 4,
        /// <summary>
        /// Remote error, currently not connected with server.
        /// </summary>
        ErrorRemote = 128,
        /// <summary>
        /// Modbus serial port open error, serial ports are system object and open successfully but can be targeted by multiple process, so only one program can open one port to get access for communication.
        /// </summary>
        ErrorOpenPort = 129,
        /// <summary>
        /// Server not found on remote connection established.
        /// </summary>
        ErrorServerNotFound = 130,
        /// <summary>
        /// No compressor connected.
        /// </summary>
        ErrorNoCompressor = 133,
        /// <summary>
        /// Compressor connected but got invalid response, probably due to corrupted communication data from Modbus.
        /// </summary>
        ErrorInvalidCompressor = 134,
        /// <summary>
        /// Communication error, typically is error length exceeded on Modbus, or cuased by Modbus driver.
        /// </summary>
        ErrorModbusGeneric = 0xc0,
        /// <summary>
        /// Error CRC mismatch, cause by signal interrupt from outside(on Modbus RTU).
        /// </summary>
        ErrorCRCMismatch = 0xc3,
        /// <summary>
        /// Response timeout, cause by signal interrupt from outside(on Modbus TCP).
        /// </summary>
        ErrorTimeout = 0xc4,
        /// <summary>
        /// Response not start with 1 000 001, as confirmed.
        /// </summary>
        ErrorInvalidRequest = 0xc6,
        /// <summary>
        /// Response response not start with 100, as confirmed.
        /// </summary>
        ErrorInvalidResponse = 0xc5,

        /// <summary>
        /// Out of numeric order among the 0xc0 Modbus codes; place any new code by its value, since
        /// 0xc2 is already taken here.
        /// </summary>
        ErrorResponse = 0xc2,
        /// <summary>
        /// Local client is not connected.
        /// </summary>
        ErrorNoConnection = 0xc7,
        /// <summary>
        /// Gateway target device failed to respond,cause by no listening or no connection on specifled device,set for modbus tcp exception 0X0B.
        /// </summary>
        ErrorTargetFailedToRespond = 0xc8,
        /// <summary>
        /// Gateway path unavailable,cause by refused from target device or no response from target device,set for modbus tcp exception 0X0A.
        /// </summary>
        ErrorGatewayPathUnavailable = 0xca,
    }
}
