namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when the Cyclic Redundancy Check (CRC) returned from a Modbus request
    /// doesn't equal the expected value. This denotes a transmission error has
    /// occurred.
    /// </summary>
    public class CRCMismatchException : ModbusException
    {
        #region Variables

        /// <summary>
        /// Both values are set by the constructor.
        /// </summary>
        private ushort _expectedCRC;
        private ushort _receivedCRC;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance with the CRC computed over the reply and the one it carried.
        /// </summary>
        public CRCMismatchException(ushort expectedCRC, ushort returnedCRC)
            : base(string.Format("CRC mismatch: expected 0x{0:X4}, received 0x{1:X4}.", expectedCRC, returnedCRC))
        {
            ExpectedCRC = expectedCRC;
            ReturnedCRC = returnedCRC;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the type of Modbus connection.
        /// </summary>
        public override ModbusCommunicationException ExceptionType
        {
            // A transmission error: the frame arrived but its checksum did not match.
            get { return ModbusCommunicationException.CyclicRedundancyCheck; }
        }

        /// <summary>
        /// Gets the CRC that was expected from the request just performed.
        /// </summary>
        public ushort ExpectedCRC
        {
            // Computed over the received reply by the connection that threw this.
            get { return _expectedCRC; }
            protected set { _expectedCRC = value; }
        }
        /// <summary>
        /// Gets the CRC that was returned along with the requested data.
        /// </summary>
        public ushort ReturnedCRC
        {
            get { return _receivedCRC; }
            protected set { _receivedCRC = value; }
        }
        #endregion Properties
    }
}
