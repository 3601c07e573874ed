using System;

namespace YentaData.Types
{
    public sealed partial class ReadFrameReader
    {
        /// <summary>
        /// Bytes below this code (CR, LF and the other control characters) end a line.
        /// </summary>
        public const int CHARACTER_ENDOFLINE = ' ';

        /// <summary>
        /// Whether a row read forwards into <paramref name="frame"/> is already held in memory,
        /// that is, not after the frame before it.
        /// </summary>
        private bool IsNextTimeStampIndexed(ReadFrame frame, DateTime timeStamp)
        {
            return frame.PreviousFrame != null && !frame.PreviousFrame.IsBlank && timeStamp <= frame.PreviousFrame.TimeStamp;
        }

        /// <summary>
        /// Whether a row read backwards into <paramref name="frame"/> is already held in memory,
        /// that is, not before the frame after it.
        /// </summary>
        private bool IsPreviousTimeStampIndexed(ReadFrame frame, DateTime timeStamp)
        {
            return frame.NextFrame != null && !frame.NextFrame.IsBlank && timeStamp >= frame.NextFrame.TimeStamp;
        }

        /// <summary>
        /// Puts the stream after the row of the newest frame held, where reading forwards goes on,
        /// and returns that position. Reading backwards or seeking leaves it elsewhere.
        /// </summary>
        private long PositionAfterNewest()
        {
            ReadFrame blank = ReadFrame.GetNextBlank(CurrentFrame);
            if (PositionOnRow((blank != null) ? blank.PreviousFrame : LastFrame))
                ReadNextCSVRow();
            return DataStream.Position;
        }

        /// <summary>
        /// Puts the stream at the start of the row of the oldest frame held, where reading
        /// backwards goes on, and returns that position.
        /// </summary>
        private long PositionAtOldest()
        {
            ReadFrame blank = ReadFrame.GetPreviousBlank(CurrentFrame);
            PositionOnRow((blank != null) ? blank.NextFrame : FirstFrame);
            return DataStream.Position;
        }

        private bool PositionOnRow(ReadFrame frame)
        {
            if (frame == null || frame.IsBlank)
                return false;
            SeekFindCSV((csv1, csv2) => (frame.TimeStamp >= RegisterEventFrame.GetTimeStamp(csv2)) ? 1 : (frame.TimeStamp < RegisterEventFrame.GetTimeStamp(csv1)) ? -1 : 0);
            return true;
        }
    }
}
