using System;
using System.IO.Ports;

namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when a Modbus device did not answer a request in time.
    /// </summary>
    public class ModbusTimeoutException : ModbusException
    {
        #region Constructors
        public ModbusTimeoutException(Exception innerException)
            : base("The Modbus device did not answer in time.", innerException)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the type of Modbus connection.
        /// </summary>
        public override ModbusCommunicationException ExceptionType
         {
            // Fixed category, so callers can switch on ExceptionType instead of testing the
            // exception's type.
            get { return ModbusCommunicationException.Timeout; }
         }
        #endregion
    }
}
