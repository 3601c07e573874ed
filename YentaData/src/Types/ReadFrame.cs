/*
 * ReadFrame holds a fixed number of address/value pairs loaded from a DataRow, and its NextFrame
 * and PreviousFrame links join frames into a doubly linked chain. A frame counts as blank while
 * its TimeStamp equals DateTime.MinValue, which the constructor and MarkAsBlank set. Static
 * helpers walk the chain recursively from a given frame to blank frames, or to find the nearest
 * blank one, in one direction. CountAfter and CountBefore count the non-blank frames from this one
 * onward. GetValue looks up a stored value by its address.
 */
using System;
using Yenta.Data;
using YentaData;


namespace YentaData.Types
{
    public sealed class ReadFrame : RegisterEventFrame
    {
        /// <summary>
        /// Column indexes into the second dimension of DataPairs.
        /// </summary>
        public const int OFFSET_ADDRESS = 0;
        public const int OFFSET_VALUE = 1;

        private ushort[,] datapairs;

        public ushort[,] DataPairs
        {
            get { return datapairs; }
            private set { datapairs = value; }
        }

        public int CountAfter
        {
            get
            {
                // Includes this frame, so for A(set) -> B(blank) -> C(set), A.CountAfter is 1 + 0
                // + 1 = 2.
                return ((IsBlank) ? 0 : 1) + ((NextFrame != null) ? NextFrame.CountAfter : 0);
            }
        }

        public int CountBefore
        {
            get
            {
                return ((IsBlank) ? 0 : 1) + ((PreviousFrame != null) ? PreviousFrame.CountBefore : 0);
            }
        }

        public bool IsBlank { get { return (this.TimeStamp == DateTime.MinValue); } }

        public ReadFrame NextFrame { get; set; }
        public ReadFrame PreviousFrame { get; set; }
        
        public ReadFrame(int dataSize)
        {
            this.DataPairs = new ushort[dataSize, 2];
            this.MarkAsBlank();
        }

        public void MarkAsBlank()
        {
            this.TimeStamp = DateTime.MinValue;
        }

        /// <summary>
        /// Méthode de recherche de la prochaine frame vide en allant vers l'avant.
        /// </summary>
        /// <returns></returns>
        public ReadFrame GetNextBlank()
        {
            return ReadFrame.GetNextBlank(this);
        }

        /// <summary>
        /// Méthode de recherche de la première frame vide en allant vers l'arrière.
        /// </summary>
        /// <returns></returns>
        public ReadFrame GetPreviousBlank()
        {
            return ReadFrame.GetPreviousBlank(this);
        }

        public static void MarkAsBlankToStart(ReadFrame frame)
        {
            if(frame != null)
            {
                frame.MarkAsBlank();
                MarkAsBlankToStart(frame.PreviousFrame);
            }
        }

        public static void MarkAsBlankToEnd(ReadFrame frame)
        {
            if (frame != null)
            {
                frame.MarkAsBlank();
                MarkAsBlankToEnd(frame.NextFrame);
            }
        }

        public static ReadFrame GetNextBlank(ReadFrame frame)
        {
            if (frame != null)
            {
                // A blank starting frame is returned itself; null means no blank frame up to the
                // end of the chain.
                return (frame.IsBlank) ? frame : GetNextBlank(frame.NextFrame);
            }
            else return null;
        }

        public static ReadFrame GetPreviousBlank(ReadFrame frame)
        {
            if (frame != null)
            {
                return (frame.IsBlank) ? frame : GetPreviousBlank(frame.PreviousFrame);
            }
            else return null;
        }

        public ushort GetValue(ushort address)
        {
            // Returns 0 when no row holds the address, so a missing address looks the same as a
            // stored 0. The first matching row wins.
            ushort value = 0;

            // Length counts every cell (dataSize * 2) and Rank is 2, so this yields dataSize rows,
            // e.g. 10 / 2 = 5.
            for (int i = 0; i < DataPairs.Length / DataPairs.Rank; i++)
            {
                if (DataPairs[i, ReadFrame.OFFSET_ADDRESS] == address)
                {
                    value = DataPairs[i, ReadFrame.OFFSET_VALUE];
                    break;
                }
            }

            return value;
        }

        /// <summary>
        /// Takes the time stamp from column 0 and, for each further column, the column name as the
        /// address and the cell as the value, in column order from row 0 of DataPairs.
        /// </summary>
        public override void SetData(System.Data.DataRow row)
        {
            ushort address, value;
            // A row whose column 0 starts with "TimeStamp" gives DateTime.MinValue, which leaves
            // the frame blank.
            this.TimeStamp = GetTimeStamp(row);
            // Stops when either the columns or the pair rows run out. Extra columns are ignored,
            // and unfilled rows keep their earlier contents.
            for (int i = 1; i < row.Table.Columns.Count && i - 1 < DataPairs.Length / DataPairs.Rank; i++)
            {
                // When parsing fails, TryParse sets the out value to 0, so a non-numeric name or
                // cell is stored as 0.
                ushort.TryParse(row.Table.Columns[i].ColumnName, out address);
                ushort.TryParse(row[i].ToString(), out value);
                DataPairs[i - 1, ReadFrame.OFFSET_ADDRESS] = address;
                DataPairs[i - 1, ReadFrame.OFFSET_VALUE] = value;
            }
        }
    }
}
