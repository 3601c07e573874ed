namespace YentaData.Types
{
    using System;
    using System.Data;

    /// <summary>
    /// A sealed class representing a write event from a Modbus networkframe.
    /// </summary>
    public sealed class WriteFrame : RegisterEventFrame
    {
        #region Fields

        /// <summary>
        /// The address of first byte to be written.
        /// </summary>
        private ushort startAddress;

        /// <summary>
        /// An array of bytes written to the server.
        /// </summary>
        private ushort[] values;

        /// <summary>
        /// A value indicating whether the data was input to the device via a read, write, or unknown source.
        /// </summary>
        private YentaData.Constants.WriteType writeType;

        /// <summary>
        /// A representation of this class as a string.
        /// </summary>
        private string strRepresentation = "{0:yyyy-MMM-dd HH.mm.ss.fff} - {1} ({2})";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteFrame"/> class.
        /// </summary>
        /// <param name="data">
        /// The data row to be used to create this class.
        /// </param>
        public WriteFrame(DataRow data)
        {
            // All fields come from the row, so the row must carry the WriteType, StartAddress and
            // Values columns.
            this.SetData(data);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the address of first byte to be written.
        /// </summary>
        public ushort StartAddress
        {
            get
            {
                return this.startAddress;
            }

            private set
            {
                this.startAddress = value;
            }
        }

        /// <summary>
        /// Gets the an array of bytes written to the server.
        /// </summary>
        public ushort[] Values
        {
            get
            {
                return this.values;
            }

            private set
            {
                this.values = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the data was input to the device via a read, write, or unknown source.
        /// </summary>
        public YentaData.Constants.WriteType WriteType
        {
            get
            {
                return this.writeType;
            }

            private set
            {
                this.writeType = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Extracts the event data from the specified DataRow.
        /// </summary>
        /// <param name="row">
        /// The row to extract event data from.
        /// </param>
        public override void SetData(DataRow row)
        {
            // The time stamp is set first so the log entry for a bad write type can include it.
            this.TimeStamp = GetTimeStamp(row);

            // A source name that does not match an enum member is logged and skipped, leaving the
            // write type at its default, so one bad column does not stop the rest of the row being
            // read.
            try
            {
                this.WriteType = (YentaData.Constants.WriteType)Enum.Parse(typeof(YentaData.Constants.WriteType), row["WriteType"].ToString(), true);
            }
            catch (Exception e)
            {
                Logging.Logging.ErrorFormat("{0} : {1} - Invalid write type specified: {2}", typeof(WriteFrame).Name, this.TimeStamp, row["WriteType"].ToString());
                Logging.Logging.Error("Exception:", e);
            }

            ushort startAddress;

            // A missing or malformed address leaves the start address at zero, with no log entry.
            ushort.TryParse(row["StartAddress"].ToString(), out startAddress);
            // The stored list is split on single commas, as the write routine joins it, so one slot
            // per value; doubled commas or an empty column give empty slots, which stay zero. A
            // single empty column yields a one-element array.
            string[] values = row["Values"].ToString().Split(',');

            this.StartAddress = startAddress;

            this.Values = new ushort[values.Length];

            ushort lastValue;
            int i = 0;
            while (i < this.Values.Length)
            {
                // A token that is not a 0-65535 integer leaves its slot at zero rather than
                // failing, so a bad value keeps its position; "12,x,70000" gives {12, 0, 0}.
                if (ushort.TryParse(values[i], out lastValue) == true)
                {
                    this.Values[i] = lastValue;
                }

                i += 1;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // The third field is the number of values written, not the values themselves; a null
            // array prints as zero.
            return string.Format(this.strRepresentation, this.TimeStamp, this.StartAddress, this.Values != null ? this.Values.Length : 0);
        }

        #endregion
    }
}
