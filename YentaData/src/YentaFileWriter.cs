using System;
using System.Collections.Generic;
using System.Reflection;
using YentaData.Constants;
using YentaData.Xml;

namespace YentaData
{
    /// <summary>
    /// Object-oriented representation of a .yenta file.  This object is used to load and save an existing Yenta file.
    /// </summary>
    public sealed class YentaFileWriter : YentaFile
    {
        private readonly string[] _columnNames;

        /// <summary>
        /// Name of the identification file in the cache and in the packed .yenta file.
        /// </summary>
        public const string FILENAME_IDENTIFICATION = "Identification" + EXTENSION_XML;

        /// <summary>
        /// Creates a writer whose files are gathered in <paramref name="dataCachePath"/> until <see cref="Save"/> packs them.
        /// </summary>
        /// <param name="dataCachePath">The folder for the CSV and identification files being recorded.</param>
        public YentaFileWriter(string dataCachePath)
            : base(dataCachePath)
        {
            // The write-frame columns, as Compressor.WriteWriteFrame fills them.
            _columnNames = new string[] { "TimeStamp", "WriteType", "StartAddress", "Values" };
            // Initialized while no file name is set, so a new identification is always created.
            Initialize();
            IdentificationFileName = FILENAME_IDENTIFICATION;
        }

        /// <summary>
        /// Gets or sets the current active recording trigger.  If the current trigger is <c>null</c>, there is no current trigger, and <see cref="IsRecording"/> will be <c>false</c>.
        /// </summary>
        public EventTrigger CurrentRecordingTrigger
        {
            get { return _currentRecordingTrigger; }
            private set { _currentRecordingTrigger = value; }
        }
        private EventTrigger _currentRecordingTrigger = null;

        /// <summary>
        /// Gets whether or not a recording is currently in progress.
        /// </summary>
        public bool IsRecording
        {
            get
            {
                // A recording is active exactly while a trigger is held. StopRecording clears the
                // trigger to end it.
                return CurrentRecordingTrigger != null;
            }
        }

        /// <summary>
        /// Gets or sets the selected chiller for simplified compressor selection.  If <see cref="SelectedChiller"/> is non-<c>null</c>, then any attempted
        /// selection of a compressor will then select the compressor from the <see cref="SelectedChiller"/>.
        /// </summary>
        public Chiller SelectedChiller
        {
            get { return _selectedChiller; }
            private set { _selectedChiller = value; }
        }
        private Chiller _selectedChiller = null;

        /// <summary>
        /// Gets or sets the selected compressor for simplified file writing operations.
        /// </summary>
        public Compressor SelectedCompressor
        {
            get { return _selectedCompressor; }
            private set { _selectedCompressor = value; }
        }
        private Compressor _selectedCompressor;

        /// <summary>
        /// Sets the source application information for the Yenta file being written.  Use the provided value for <paramref name="assembly"/> when authoring a release
        /// version of your code, use <c>null</c> for debug mode.
        /// </summary>
        /// <param name="assembly">The source application's assembly.</param>
        /// <param name="vendorUrl">An appropriate URL corresponding to the source application.</param>
        public void SetSourceApplicationInfo(Assembly assembly, string vendorUrl)
        {
            // SourceApplication is created lazily so that repeated calls update the same object.
            if (Identification.SourceApplication == null)
                Identification.SourceApplication = new SourceApplication();
            Identification.SourceApplication.SetSourceApplicationInformation(assembly, vendorUrl);
        }

        /// <summary>
        /// Sets the <see cref="T:SiteInformation"/> of the Yenta file being written.
        /// </summary>
        /// <param name="customer">The customer name associated with this file.</param>
        /// <param name="address">The address associated with this file.</param>
        /// <param name="email">The email associated with this file.</param>
        /// <param name="notes">Any additional notes the user wishes to associate with this file.</param>
        public void SetSiteInfo(string customer, string address, string email, string notes)
        {
            // SiteInformation is created lazily so that repeated calls overwrite the same object.
            if (Identification.SiteInformation == null)
                Identification.SiteInformation = new SiteInformation();
            Identification.SiteInformation.SetSiteInfo(customer, address, email, notes);
        }
        
        /// <summary>
        /// Adds the specified chiller to the Yenta file.
        /// </summary>
        /// <param name="chillerNumber">The designated chiller number for the chiller being added.</param>
        /// <returns>The newly created chiller.</returns>
        /// <remarks>Duplicate chillers are not allowed.  If the same chiller number is specified twice, an exception is thrown.</remarks>
        public Chiller AddChiller(int chillerNumber)
        {
            Chiller retval = null;
            // Returns null instead of throwing when Identification is absent.
            if (Identification != null)
                retval = Identification.AddChiller(chillerNumber);
            return retval;
        }

        /// <summary>
        /// Adds a Yenta recording event to the file at the specified timestamp.
        /// </summary>
        /// <param name="timestamp">The timestamp to assign to the event.</param>
        /// <returns>The newly added event.</returns>
        /// <remarks><para>Compressor must already have been added and selected through <see cref="SelectCompressor(Int32)"/>, <see cref="SelectCompressor(Predicate&lt;Compressor&gt;)"/>, or <see cref="SelectCompressor(string)"/>.</para>
        /// <para><paramref name="timestamp"/> is typically the current time, or the timestamp associated with the first frame in a recording invocation.  The timestampe is stored as ISO format.</para></remarks>
        public EventTrigger AddEvent(DateTime timestamp)
        {
            EventTrigger retval = null;
            // Returns null without adding anything when no compressor is selected. The event is
            // keyed by the compressor's serial number.
            if (SelectedCompressor != null)
            {
                retval = Identification.AddEvent(SelectedCompressor.SerialNumber);
                // The timestamp is a fixed 17-digit local-time string down to milliseconds, e.g.
                // "20240103140509042", so that the values sort in time order.
                retval.TimeStamp = timestamp.ToString("yyyyMMddHHmmssfff");
            }
            return retval;
        }

        /// <summary>
        /// Selects the specified chiller for use in subsequent compressor selection calls.
        /// </summary>
        /// <param name="chiller">The selected chiller.</param>
        public void SelectChiller(Chiller chiller)
        {
            SelectedChiller = chiller;
        }

        /// <summary>
        /// Selects the specified chiller for use in subsequent compressor selection calls.
        /// </summary>
        /// <param name="chillerNumber">The selected chiller's number.</param>
        public void SelectChiller(int chillerNumber)
        {
            // Cleared first so that a missing Identification or an unmatched number leaves no
            // chiller selected instead of the previous one.
            SelectedChiller = null;
            if (Identification != null)
                SelectedChiller = Identification.FindChiller((chiller) =>
                    {
                        int temp = 0;
                        // Chiller numbers are stored as strings. Any number that does not parse as
                        // an integer can never match, and the first chiller that does match is
                        // chosen.
                        return (int.TryParse(chiller.ChillerNumber, out temp)) && (temp == chillerNumber);
                    });
        }

        /// <summary>
        /// Adds the specified compressor to the <see cref="SelectedChiller"/> and returns the newly added <see cref="Compressor"/>.
        /// </summary>
        /// <param name="compressorNumber">The designated compressor number for the compressor being added.</param>
        /// <param name="serialNumber">The serial number engraved on the compressor.</param>
        /// <returns>The newly added compressor.</returns>
        /// <remarks>One must have instantiated a chiller, then selected that chiller by one of the <c>SelectChiller(...)</c> functions to call this method sucessfully.</remarks>
        public Compressor AddCompressor(int compressorNumber, string serialNumber)
        {
            Compressor retval = null;
            // Returns null when no chiller is selected, so a caller must check the result.
            if (SelectedChiller != null)
                retval = SelectedChiller.AddCompressor(compressorNumber, serialNumber);
            return retval;
        }

        /// <summary>
        /// Selects the specified compressor from a chiller.
        /// </summary>
        /// <param name="compressorNumber">The compressor number.</param>
        public void SelectCompressor(int compressorNumber)
        {
            SelectCompressor((compressor) =>
            {
                int temp = 0;
                // Compressor numbers are stored as strings and compared numerically, so "02"
                // matches 2. A number that does not parse as an integer never matches.
                return int.TryParse(compressor.CompressorNumberInChiller, out temp) && (temp == compressorNumber);
            });
        }

        /// <summary>
        /// Selects the specified compressor from a chiller.
        /// </summary>
        /// <param name="serialNumber">The compressor serial number.</param>
        public void SelectCompressor(string serialNumber)
        {
            SelectCompressor((compressor) => compressor.SerialNumber == serialNumber);
        }

        /// <summary>
        /// Selects the specified compressor from a chiller.
        /// </summary>
        /// <param name="test">The test.</param>
        public void SelectCompressor(Predicate<Compressor> test)
        {
            // Compressors are only looked up within the selected chiller. With no chiller
            // selected, any earlier compressor selection is cleared.
            if (SelectedChiller != null)
                SelectedCompressor = SelectedChiller.FindCompressor(test);
            else
                SelectedCompressor = null;
        }

        /// <summary>
        /// Initializes recording of a Read Register type transaction.
        /// </summary>
        /// <param name="addresses">The addresses which are in each frame.</param>
        public void InitializeReadRecording(params UInt16[] addresses)
        {
            if (SelectedCompressor != null)
            {
                List<string> headers = new List<string>();
                int nIndex = 0;
                ushort address;


                // The header row is "TimeStamp" followed by each address in decimal, in the order
                // given. For addresses 40001 and 40002 the columns are TimeStamp,40001,40002.
                headers.Add("TimeStamp");
                nIndex = 0;

                while (nIndex < addresses.Length)
                {
                    address = addresses[nIndex];
                    headers.Add(address.ToString());
                    nIndex++;

                }

                // The read file is named after the compressor serial number, so every compressor
                // records to its own file.
                SelectedCompressor.InitializeReadOutputFile(GetCachedFileName(""), SelectedCompressor.SerialNumber + EXTENSION_CSV, headers.ToArray());

                // Only the first initialization starts an event. A later read or write
                // initialization during the same recording joins the existing trigger rather than
                // opening a second event.
                if (!IsRecording)
                {
                    // AddEvent returns null when no compressor is selected, which would leave
                    // IsRecording false. Here a compressor is always selected because of the check
                    // above.
                    CurrentRecordingTrigger = AddEvent(DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Opens the write-frame output file for the selected compressor and starts a recording
        /// event if none is running. Does nothing when no compressor is selected.
        /// </summary>
        public void InitializeWriteRecording()
        {
            if (SelectedCompressor != null)
            {

                // The write file takes its headers from _columnNames rather than from
                // caller-supplied addresses. Its name gets a "_w.csv" suffix so it never collides
                // with the read file named from the same serial number.
                SelectedCompressor.InitializeWriteOutputFile(GetCachedFileName(""), SelectedCompressor.SerialNumber + "_w.csv", _columnNames);
                if (!IsRecording)
                    CurrentRecordingTrigger = AddEvent(DateTime.Now);
            }
        }

        /// <summary>
        /// Stops the current recording and finalizes the currently selected compressor, if any.
        /// </summary>
        /// <returns><c>true</c> if there was an active recording, <c>false</c> if there was no active recording.</returns>
        public bool StopRecording()
        {
            bool retval = IsRecording;

            if (!IsRecording)
            {
                return retval;
            }

            // Stamping the end time before clearing the trigger is required: once
            // CurrentRecordingTrigger is null the event can no longer be reached from here. The
            // format matches the start stamp, e.g. 2:05:09.042 PM on 3 Jan 2024 becomes
            // "20240103140509042".
            CurrentRecordingTrigger.EndTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            CurrentRecordingTrigger = null;
            // Files are closed only when a recording is active and a compressor is selected. If
            // the compressor was reselected mid-recording, only the newly selected compressor's
            // files are closed here.
            if (SelectedCompressor != null)
                SelectedCompressor.CloseFiles(EXTENSION_GZIP);

            return retval;
        }

        /// <summary>
        /// Packs the recorded files and the identification into the .yenta file <paramref name="fileName"/>, replacing any
        /// file of that name. The work runs in the background: <see cref="YentaFile.CompressionProgressUpdate"/> reports it and
        /// ends with a <c>YentaDataStreamEnd</c> event, and <see cref="YentaFile.HasPendingWorkers"/> stays <c>true</c> until it is done.
        /// </summary>
        /// <param name="fileName">The .yenta file to write.</param>
        /// <remarks>Call <see cref="StopRecording"/> first, so that the recorded files are closed.</remarks>
        public void Save(string fileName)
        {
            CompressCachedFiles(fileName, (SelectedCompressor != null) ? SelectedCompressor.SerialNumber : "");
        }

        /// <summary>
        /// Writes a single frame to the <see cref="SelectedCompressor"/>.
        /// </summary>
        /// <param name="timestamp">The timestamp associated with this frame.</param>
        /// <param name="addressDataPair">An array consisting of [x][2] elements where [0] is the ushort address, and [1] is the value read/written.</param>
        /// <remarks>One must have initially called a <c>SelectCompressor(...)</c> method and a <c>AddEvent(DateTime)</c>
        /// method to call this method successfully.  Further, one must have called <see cref="StopRecording"/> before any subsequent call to a
        /// <c>SelectCompressor(...)</c> method before further recording may continue.</remarks>
        public void WriteReadFrame(DateTime timestamp, UInt16[,] addressDataPair)
        {
            // Frames written with no compressor selected are silently dropped.
            if (SelectedCompressor != null)
            {
                SelectedCompressor.WriteReadFrame(timestamp, addressDataPair);
            }
        }

        ///<summary>
        ///Writes a single frame to the <see cref="SelectedCompressor"/>.
        ///</summary>
        ///<param name="timestamp">The timestamp associated with this frame.</param>
        ///<param name="writeType">The type of write transaction, valid  options are <c>MultipleRegister</c> and <c>DoubleRegister</c>.</param>
        ///<param name="startAddress">The starting address the transaction began writing to.</param>
        ///<param name="values">The values to write.</param>
        ///<remarks>One must have initially called a <c>SelectCompressor(...)</c> method and a <c>AddEvent(DateTime)</c>
        ///method to call this method successfully.  Further, one must have called <see cref="StopRecording"/>
        ///before any subsequent call to a <c>SelectCompressor(...)</c> method before further recording may continue.
        ///There are no address arguments because the write type implies the address.
        ///DoubleRegister means start address + 1, MultipleRegister means from starting address through
        ///the end of the values array.</remarks>
        public void WriteWriteFrame(DateTime timestamp, WriteType writeType, UInt16 startAddress, params UInt16[] values)
        {
            // Frames written with no compressor selected are silently dropped.
            if (SelectedCompressor != null)
            {
                SelectedCompressor.WriteWriteFrame(timestamp, writeType, startAddress, values);
            }
        }
    }
}
