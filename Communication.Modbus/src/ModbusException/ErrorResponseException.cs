using Communication.Modbus.Messages;

namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when an error response has been returned from a Modbus Server.
    /// </summary>
    /// <remarks>
    /// This exception indicates an error response was returned from the Modbus
    /// Server, which we do not otherwise have an exception type for currently.
    /// </remarks>
    public class ErrorResponseException : ModbusException
    {
        #region Members

        /// <summary>
        /// The device's exception code; it is set by the constructor.
        /// </summary>
        private ModbusExceptionCode _exceptionCode;
        private ModbusFunction _responseCode;
        private ReadWriteMessageBase _theMessageResponse;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance from the function code and exception code of the reply.
        /// </summary>
        public ErrorResponseException(ModbusFunction responseCode, ModbusExceptionCode exceptionCode)
            : base(string.Format("Modbus exception reply 0x{0:X2} to function 0x{1:X2}.", (byte)exceptionCode, (byte)responseCode))
        {
            ResponseCode = responseCode;
            ExceptionCode = exceptionCode;
        }

        #endregion Constructors

        #region Properties


        /// <summary>
        /// Gets the type of Modbus connection.
        /// </summary>
        public override ModbusCommunicationException ExceptionType
        {
            // Reports InvalidResponse, the same category as InvalidResponseException, so
            // ExceptionType alone cannot tell the two apart.
            get { return ModbusCommunicationException.InvalidResponse; }
        }

        /// <summary>
        /// Gets the <see cref="ModbusExceptionCode"/> of the invalid response.
        /// </summary>
        public ModbusExceptionCode ExceptionCode
        {
            get { return _exceptionCode; }
            protected set { _exceptionCode = value; }
        }
        /// <summary>
        /// Gets the <see cref="ModbusFunction"/> of the invalid response.
        /// </summary>
        public ModbusFunction ResponseCode
        {
            get { return _responseCode; }
            // The function code as it was returned; it is not normalised here.
            protected set { _responseCode = value; }
        }

        /// <summary>
        /// Gets or sets the response message.
        /// </summary>
        public ReadWriteMessageBase theMessageResponse
        {
            get { return _theMessageResponse; }
            // Publicly settable, so whoever throws this can attach the raw response for later
            // inspection; it may be null.
            set { _theMessageResponse = value; }
        }
        #endregion Properties
    }
}
