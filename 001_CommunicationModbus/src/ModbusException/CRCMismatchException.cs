namespace Communication.Modbus.ModbusException
{
    /// <summary>
    /// Thrown when the Cyclic Redundancy Check (CRC) returned from a Modbus request
    /// doesn't equal the expected value. This denotes a transmission error has
    /// occurred.
    /// </summary>
    public class CRCMismatchException : global::Communication.Modbus.ModbusException.ModbusException
    {
        #region Variables

        /// <summary>
        /// Both values are set only by derived classes through the protected setters.
        /// </summary>
        private ushort _expectedCRC;
        private ushort _recivedCRC;

        #endregion Variables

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
            // Left at 0 unless a derived class sets it, so 0 does not by itself mean a computed
            // CRC of zero.
            get { return _expectedCRC; }
            protected set { _expectedCRC = value; }
        }
        /// <summary>
        /// Gets the CRC that was returned along with the requested data.
        /// </summary>
        public ushort ReturnedCRC
        {
            get { return _recivedCRC; }
            protected set { _recivedCRC = value; }
        }
        #endregion Properties
    }
}
