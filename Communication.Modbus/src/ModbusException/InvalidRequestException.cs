            
namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when an requets is made of the Modbus client that contains
    /// invalid arguments. This tends to occur when requesting a bulk read or write operation
    /// that requests more data than that Modbus allows.
    /// </summary>
    public class InvalidRequestException : ModbusException
    {
        #region Variables

        /// <summary>
        /// No member reads or writes this field.
        /// </summary>
        private ushort[] _data;
        private InvalidRequestType _type;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance for a request refused for the given reason.
        /// </summary>
        public InvalidRequestException(InvalidRequestType type)
            : base("Invalid Modbus request: " + type + ".")
        {
            ErrorType = type;
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets the type of Modbus connection.
        /// </summary>
        public override ModbusCommunicationException ExceptionType
        {
            // The fault lies in the caller's request, before anything is sent to the device.
            get { return ModbusCommunicationException.InvalidRequest; }
        }

        /// <summary>
        /// Gets the type of error that occurred in the <see cref="ModbusConnectionBase.PresetMultipleRegisters(ushort, ushort[])"/>
        /// request.
        /// </summary>
        public InvalidRequestType ErrorType
        {
            get { return _type; }
            // Set by the constructor to say why the request was refused.
            protected set { _type = value; }
        }
        #endregion Properties
    }
}
