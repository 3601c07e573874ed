/*
 * Carries progress for compressing one file: setting SourceFileName also derives the output name,
 * and Progress turns the byte counts into a whole percentage.
 */
using System;

namespace YentaData
{
    public class YentaCompressionEventArgs : YentaDataStreamEventArgs
    {
        private string _sourceFileName;
        /// <summary>
        /// Starts at 1 so Progress never divides by zero before BytesTotal is set.
        /// </summary>
        private long _bytesTotal = 1;
        private long _bytesCompressed;
        private string _compressedFileName;

        public long BytesCompressed
        {
            get { return _bytesCompressed; }
            set { _bytesCompressed = value; }
        }

        public long BytesTotal
        {
            get { return _bytesTotal; }
            // Zero or negative totals are stored as 1, keeping Progress's divisor nonzero.
            set { _bytesTotal = value > 0 ? value : 1; }
        }

        public int Progress
        {
            // Multiplying before dividing keeps precision; integer division truncates, e.g. 37 of
            // 200 bytes gives 3700 / 200 = 18.
            get { return (int)((100 * BytesCompressed) / BytesTotal); }
        }

        public string CompressedFileName
        {
            get { return _compressedFileName; }
            set { _compressedFileName = value; }
        }

        /// <summary>
        /// Passes a null sender and an empty serial number to the base.
        /// </summary>
        public YentaCompressionEventArgs( string filePath )
            : this( filePath, null, "" )
        {
        }

        public YentaCompressionEventArgs( String filePath, YentaFile sender, string serialNumber )
            : base( sender, serialNumber )
        {
            SourceFileName = filePath;
        }

        public string SourceFileName
        {
            get { return _sourceFileName; }
            set
            {
                _sourceFileName = value;
                // Any CompressedFileName set earlier is overwritten here.
                CompressedFileName = value + ".gz";
            }
        }
    }
}
