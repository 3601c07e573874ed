using System;

namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Base of the exceptions a Modbus connection throws.
    /// </summary>
    public abstract class ModbusException : Exception
    {
        protected ModbusException(string message)
            : base(message)
        {
        }

        protected ModbusException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Gets the kind of Modbus communication failure.
        /// </summary>
        public abstract ModbusCommunicationException ExceptionType { get; }
    }
}
