using Communication.Modbus.Messages;

namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when the response returned it not a reply to your
    /// call to <see cref="ModbusClient.PresetMultipleRegisters"/>, but it is a
    /// valid message.
    /// </summary>
    public class InvalidResponseException : global::Communication.Modbus.ModbusException.ModbusException
    {
        // Variables 

        private MessageBase _receivedMessage;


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
            // Only derived classes set this, so it is null unless one does.
            protected set { _receivedMessage = value; }
        }
    }
}
