namespace Logging
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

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

            #region CONSTRUCTORS

            public CSVStream(string delimiter)
            {
                Delimiter = delimiter;
                RowExpression = CSV_EXPRESSION_SPLIT_ROW.Replace("{DELIM}", Regex.Escape(Delimiter));
                Buffer = new Byte[BUFFERSIZE_READ];
            }

            #endregion

            #region METHODS

            /// <summary>
            /// Opens a CSV stream for reading: comment lines are skipped, the first other line is the
            /// header that names the columns, and the rows start after it.
            /// </summary>
            public void Open(Stream stream)
            {
                string line;
                DataStream = stream;
                DataLayout = new DataTable();
                while ((line = ReadLine()) != null && line.StartsWith(CSV_COMMENT_MARKER))
                    ;
                foreach (string name in SplitRow(line ?? ""))
                    DataLayout.Columns.Add(name, typeof(string));
                DataStartPosition = DataStream.Position;
            }

            /// <summary>
            /// Creates the file with the comment lines and the header row, ready for rows.
            /// </summary>
            public void Create(string path, string[] header, string[] comments)
            {
                DataStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                DataLayout = new DataTable();
                foreach (string comment in comments ?? new string[0])
                    WriteLine(CSV_COMMENT_MARKER + comment);
                foreach (string name in header)
                    DataLayout.Columns.Add(name, typeof(string));
                WriteLine(FormatRow(header));
                DataStartPosition = DataStream.Position;
            }

            public void Close()
            {
                DataStream.Close();
                DataStream = null;
            }

            public DataRow GetNewCSVRow()
            {
                return DataLayout.NewRow();
            }

            public void WriteCSVRow(DataRow row)
            {
                WriteLine(FormatRow(Array.ConvertAll(row.ItemArray, cell => Convert.ToString(cell))));
                DataStream.Flush();
            }

            /// <summary>
            /// Reads the row at the stream position and moves past it; null at the end of the data.
            /// </summary>
            public DataRow ReadNextCSVRow()
            {
                return ToRow(ReadLine());
            }

            /// <summary>
            /// Reads the row that ends at the stream position and moves back to its start; null when
            /// the position is at the first row.
            /// </summary>
            public DataRow ReadPreviousCSVRow()
            {
                if (DataStream.Position <= DataStartPosition)
                    return null;
                long start = GetLineStart(DataStream.Position - 1);
                DataStream.Position = start;
                DataRow row = ReadNextCSVRow();
                DataStream.Position = start;
                return row;
            }

            /// <summary>
            /// Bisects the rows with the tester and leaves the stream position on the row found,
            /// which is returned: the earlier of two neighbours that the tester accepts, the first
            /// row when the target is before it, the last row when it is after it.
            /// </summary>
            public DataRow SeekFindCSV(SeekFindCSVTester tester)
            {
                long low = DataStartPosition, high = DataStream.Length;
                while (true)
                {
                    long middle = GetLineStart(low + (high - low) / 2);
                    DataStream.Position = middle;
                    DataRow previousRow = ReadNextCSVRow();
                    long next = DataStream.Position;
                    DataRow nextRow = ReadNextCSVRow();
                    DataStream.Position = middle;
                    if (nextRow == null && middle > low)
                    {
                        high = middle;
                        continue;
                    }
                    if (previousRow == null || nextRow == null)
                        return previousRow;
                    int result = tester(previousRow, nextRow);
                    if (result > 0)
                        low = next;
                    else if (result < 0 && middle > low)
                        high = middle;
                    else
                        return previousRow;
                }
            }

            private long GetLineStart(long position)
            {
                while (position > DataStartPosition)
                {
                    DataStream.Position = position - 1;
                    if (DataStream.ReadByte() == '\n')
                        break;
                    position--;
                }
                return Math.Max(position, DataStartPosition);
            }

            private string ReadLine()
            {
                List<byte> line = new List<byte>();
                int count;
                while ((count = DataStream.Read(Buffer, 0, Buffer.Length)) > 0)
                {
                    int end = Array.IndexOf(Buffer, (byte)'\n', 0, count);
                    if (end >= 0)
                    {
                        DataStream.Position -= count - end - 1;
                        count = end;
                    }
                    for (int i = 0; i < count; i++)
                        line.Add(Buffer[i]);
                    if (end >= 0)
                        return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                }
                return line.Count == 0 ? null : Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
            }

            private void WriteLine(string line)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(line + "\r\n");
                DataStream.Write(bytes, 0, bytes.Length);
            }

            private string FormatRow(string[] cells)
            {
                StringBuilder row = new StringBuilder();
                foreach (string cell in cells)
                    row.Append(CSV_CELL_FORMAT.Replace("{DELIM}", Delimiter).Replace("{0}", cell));
                return row.ToString();
            }

            private string[] SplitRow(string line)
            {
                if (line.EndsWith(Delimiter))
                    line = line.Substring(0, line.Length - Delimiter.Length);
                string[] cells = Regex.Split(line, RowExpression);
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = cells[i].Trim('"');
                return cells;
            }

            private DataRow ToRow(string line)
            {
                if (line == null)
                    return null;
                DataRow row = DataLayout.NewRow();
                string[] cells = SplitRow(line);
                for (int i = 0; i < cells.Length && i < DataLayout.Columns.Count; i++)
                    row[i] = cells[i];
                return row;
            }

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
