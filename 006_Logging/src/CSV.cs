namespace Logging
{
    using log4net;
    using System;
    using System.Data;
    using System.IO;

    /// <summary>
    /// CSV TextFile, Database table, etc. for generalized CSV import/export.
    /// </summary>
    public static class CSV
    {
        #region CONSTANTS

        /// <summary>
        /// The default delimiter for a CSV file/stream object. Comma
        /// </summary>
        public const string DEFAULT_CSV_DELIMITER = ",";

        /// <summary>
        /// CSV Cell format; IE: "SomeString" and {DELIM} for the delimiter
        /// </summary>
        public const string CSV_CELL_FORMAT = "\"{0}\"{DELIM}";

        /// <summary>
        /// CSV No-support for Cell string quotations
        /// </summary>
        public const string CSV_CELL_FORMAT_NOQUOTES = "{0}{DELIM}";

        /// <summary>
        /// The CSV Comment-marker
        /// </summary>
        public const string CSV_COMMENT_MARKER = @"#";

        /// <summary>
        /// The CSV token expression to split rows; where {DELIM} is the delimiter characters
        /// </summary>
        public const string CSV_EXPRESSION_SPLIT_ROW = @"{DELIM}(?=(?:[^""]*""[^""]*"")*(?![^""]*""))";

        /// <summary>
        /// The CSV token expression to match cells; where {DELIM} is the delimiter characters and {NAME} is the column name
        /// </summary>
        public const string CSV_EXPRESSION_MATCH_CELL = @"(?<{NAME}>(?:""[^""]*""|[^{DELIM}]*)){DELIM}";

        /// <summary>
        /// The read buffer size in bytes
        /// </summary>
        public const int BUFFERSIZE_READ = 1024;

        #endregion

        #region METHODS
        #region INNER CLASSES

        /// <summary>
        /// CSV option class...
        /// </summary>
        public class CSVStream
        {
            #region PROTECTED VARIABLES

            /// <summary>
            /// The CSV Source stream object
            /// </summary>
            protected Stream DataStream;

            /// <summary>
            /// The initial input stream position before reading begins.
            /// </summary>
            protected long DataStartPosition;

            /// <summary>
            /// CSV layout the object holds DataColumns and column information
            /// </summary>
            protected DataTable DataLayout;

            /// <summary>
            /// Row splitting expression
            /// </summary>
            protected string RowExpression;

            /// <summary>
            /// Reader buffer
            /// </summary>
            protected Byte[] Buffer;

            /// <summary>
            /// Internal cached rows
            /// </summary>
            private DataRow cachedTrimmedLoadRow, cachedTrimmedContinueRow;

            /// <summary>
            /// Internal cached string
            /// </summary>
            private string cachedTrimmedLoadString;

            #endregion

            #region PUBLIC ACCESSORS

            /// <summary>
            /// Delimiter with which to split the stream
            /// </summary>
            public string Delimiter { get; protected set; }

            #endregion
        }
        #endregion

        /// <summary>
        /// Callback Delegate for tests to return a number less than 0 (previous row better), more than 0 (next row better), or 0 (either is equal); This 
        /// method also can be used to trip upon certain rows and return -1/1 to skip rows that don't satisfy conditions.
        /// </summary>
        public delegate int SeekFindCSVTester(
            DataRow previousRow,
            DataRow nextRow
            );

        #endregion
    }
}
