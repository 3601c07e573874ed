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
    }
}
