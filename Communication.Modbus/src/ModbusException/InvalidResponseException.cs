using Communication.Modbus.Messages;

namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when the response returned it not a reply to your
    /// call to <see cref="ModbusConnectionBase.PresetMultipleRegisters"/>, but it is a
    /// valid message.
    /// </summary>
    public class InvalidResponseException : ModbusException
    {
        // Variables 

        private MessageBase _receivedMessage;

        /// <summary>
        /// Initializes a new instance for a received message that does not answer the request.
        /// </summary>
        public InvalidResponseException(MessageBase receivedMessage, string reason)
            : base("Invalid Modbus response: " + reason)
        {
            ReceivedMessage = receivedMessage;
        }

        /// <summary>
        /// Gets the type of Modbus connection.
        /// </summary>
        public override ModbusCommunicationException ExceptionType
        {
            // A well-formed message that does not answer the request sent.
            get { return ModbusCommunicationException.InvalidResponse; }
        }

        /// <summary>
        /// Gets the received message that resulted in this expcetion being 
        /// thrown.
        /// </summary>
        public MessageBase ReceivedMessage
        {
            get { return _receivedMessage; }
            // Set by the constructor to the message that was received.
            protected set { _receivedMessage = value; }
        }
    }
}
