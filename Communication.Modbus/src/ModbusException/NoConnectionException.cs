using System;

namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when an request is made of a Modbus network while disconnected.
    /// </summary>
    public class NoConnectionException : ModbusException
    {
        #region Constructors
        public NoConnectionException()
            : base("The Modbus connection is not open.")
        {
        }

        public NoConnectionException(Exception innerException)
            : base("The Modbus connection is lost or cannot be opened: " + innerException.Message, innerException)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the type of Modbus connection.
        /// </summary>
        public override ModbusCommunicationException ExceptionType
         {
            // Raised before any bytes are sent, when the link is down.
            get { return ModbusCommunicationException.NoConnection; }
         }
        #endregion
    }
}
