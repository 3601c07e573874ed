/*
 * Reads a semicolon-delimited CSV stream of timestamped rows through a fixed-size window of
 * ReadFrame nodes: a doubly linked list from FirstFrame to LastFrame, with CurrentFrame as the
 * cursor. Construction opens the stream, builds Capacity blank frames and fills them forward from
 * the start. Next and Previous move the cursor over non-blank frames. When the cursor nears one
 * end of the window, they recycle the frame at the opposite end by rotating the list and reading
 * one more row into it. Seek walks the window when the target lies inside it; otherwise it
 * searches the stream and refills the whole window around the found position.
 */
using System;
using System.Linq;
using System.IO;
using static Logging.CSV;
using System.Data;

namespace YentaData.Types
{
    public sealed partial class ReadFrameReader : CSVStream
    {

        #region ReadFrameHandler Delegate
            /// <summary>
            /// Signature for handlers that receive the frame the cursor now points at.
            /// </summary>
            public delegate void ReadFrameHandler(ReadFrame frame);
        #endregion

        #region Events

            /// <summary>
            /// Raised through RaiseEvents after the cursor moves, unless EventsDisabled is set; a
            /// seek outside the window raises it once at the end.
            /// </summary>
            public event ReadFrameHandler CurrentFrameChanged;

        #endregion


        #region Properties

            // Preferences
            public bool EventsDisabled { get; set; }
            /// <summary>
            /// True only when the initial fill left rows unread; when false, the whole stream sits
            /// in the frames and no reloading or stream search happens.
            /// </summary>
            public bool IsCachingEnabled { get; private set; }
            /// <summary>
            /// Number of frames in the window, also used to derive the reload thresholds (a third)
            /// and the seek placement (a quarter).
            /// </summary>
            public int Capacity { get; private set; }



            // Frame
            public ReadFrame FirstFrame { get; private set; }
            /// <summary>
            /// Cursor within the window; it only moves onto frames that are not blank.
            /// </summary>
            public ReadFrame CurrentFrame { get; private set; }
            /// <summary>
            /// Tail of the window; with FirstFrame it is rotated in place so the frame count stays
            /// at Capacity.
            /// </summary>
            public ReadFrame LastFrame { get; private set; }

        #endregion


        #region Constructors

            /// <summary>
            /// Opens the stream before Initialize, which reads DataLayout and DataStream to size
            /// the frames and decide whether caching is needed.
            /// </summary>
            public ReadFrameReader(Stream stream, int maxCapacity)
                : base(";")
            {

                // 1. Initialize
                Capacity = maxCapacity;


                // 2. Open CSV Reader
                Open(stream);


                // 3. Load Index & Frame Pointers
                Initialize();

            }

            /// <summary>
            /// Opens the file read-only; FileMode.Open throws if the file does not exist.
            /// </summary>
            public ReadFrameReader(String fileName, int maxCapacity)
                :this(new FileStream(fileName, FileMode.Open, FileAccess.Read), maxCapacity)
            {
            }
        
        #endregion



        #region Initialize & Destruct

            #region Initialize
            /// <summary>
            /// Builds Capacity empty frames, then reads rows forward from the start into them.
            /// </summary>
            private void Initialize()
            {

                // Create the frame list
                FirstFrame = new ReadFrame(DataLayout.Columns.Count);
                // The single frame is both ends until AppendBlankFrames extends the tail.
                LastFrame = FirstFrame;
                // One frame already exists, so Capacity - 1 more gives Capacity in total; a
                // capacity of 1 or less leaves just the one frame.
                AppendBlankFrames(Capacity - 1);

                // Load the first frames
                CurrentFrame = FirstFrame;
                // Starts with the cursor on the first frame, so the forward fill runs through the
                // window's blank frames.
                GetUnindexedNextFrames();

                // Finish
                IsCachingEnabled = DataStream.Position < DataStream.Length;

            }
            #endregion

            #region AppendBlankFrames
            /// <summary>
            /// Recursively links count new frames after LastFrame, moving LastFrame to each one;
            /// the recursion depth equals count.
            /// </summary>
            private void AppendBlankFrames(int count)
            {
                if (count > 0)
                {
                    LastFrame.NextFrame = new ReadFrame(DataLayout.Columns.Count);
                    LastFrame.NextFrame.PreviousFrame = LastFrame;
                    LastFrame = LastFrame.NextFrame;
                    AppendBlankFrames(count - 1);
                }
            }
            #endregion


            #region Deinitialize
            /// <summary>
            /// Drops all frame references so the list can be collected, then closes the underlying
            /// CSV reader.
            /// </summary>
            public void Deinitialize()
            {

                // 1. Initialize Pointers
                CurrentFrame = null;
                FirstFrame = null;
                LastFrame = null;


                // 2. Close CSV Reader
                Close();

            }
            #endregion

        #endregion


        #region Methods

            #region Indexing

                #region GetNextUnindexed

                    /// <summary>
                    /// Shared loop for both fill directions: get the next blank frame, then read a
                    /// row, then stop if that row's timestamp is already held. The frame is fetched
                    /// before the row so that no row is read once no blank frame remains. The loop
                    /// also ends when the read returns null at either end of the data.
                    /// </summary>
                    private void GetNextUnindexed(Func<ReadFrame, ReadFrame> frameAction, Func<DataRow> readAction, Func<ReadFrame, DateTime, bool> checkAction)
                    {

                        DataRow csv = null;
                        ReadFrame frame = CurrentFrame;

                        while ((frame = frameAction(frame)) != null &&
                               (csv = readAction()) != null &&
                                !checkAction(frame, RegisterEventFrame.GetTimeStamp(csv)))
                        {

                            // Load Frame
                            frame.SetData(csv);

                        }

                    }

                #endregion

                #region GetUnindexedNextFrames

                    /// <summary>
                    /// Forward fill: blank frames after the cursor take the next rows until one is
                    /// already indexed.
                    /// </summary>
                    private void GetUnindexedNextFrames()
                    {
                        GetNextUnindexed(ReadFrame.GetNextBlank, ReadNextCSVRow, IsNextTimeStampIndexed);
                    }

                #endregion

                #region GetUnindexedPreviousFrames

                /// <summary>
                /// Backward fill, mirroring the forward one with previous blanks and previous rows.
                /// </summary>
                private void GetUnindexedPreviousFrames()
                {
                    GetNextUnindexed(ReadFrame.GetPreviousBlank, ReadPreviousCSVRow, IsPreviousTimeStampIndexed);
                }

                #endregion

                #region LoadFrames

                /// <summary>
                /// Rotates the window so that frame becomes FirstFrame, without moving any data.
                /// The list is made circular so the ends can walk past each other. For example,
                /// with A B C D, Next blanks A and asks for B: Last moves to A and First to B,
                /// giving B C D A with A as the blank tail. Previous blanks D and asks for D: First
                /// moves to D and Last to C, giving D A B C with D as the blank head.
                /// </summary>
                private void LoadIndexedFrames(bool direction, ReadFrame frame)
                {

                    // Close the ring
                    LastFrame.NextFrame = FirstFrame;
                    FirstFrame.PreviousFrame = LastFrame;

                    // A null frame skips the rotation but still reopens the ring.
                    while (frame != null &&
                           FirstFrame != frame)
                    {

                        LastFrame = direction ? LastFrame.NextFrame : LastFrame.PreviousFrame;
                        FirstFrame = direction ? FirstFrame.NextFrame : FirstFrame.PreviousFrame;

                    }

                    // Open the ring
                    LastFrame.NextFrame = null;
                    // Reopening the ends restores null as the end marker that Next, Previous and
                    // the fill loops rely on.
                    FirstFrame.PreviousFrame = null;

                }
                #endregion
            #endregion

            #region Reading

                #region Move
                    
                    /// <summary>
                    /// For example, with a capacity of 30, a reload happens once fewer than 10
                    /// frames follow the cursor and data remains past the newest frame. One reload
                    /// recycles one frame per step.
                    /// </summary>
                    public void Next()
                    {
                        // 1. Go to the next frame; the blank frames after the last row hold no data
                        if (CurrentFrame.NextFrame != null && !CurrentFrame.NextFrame.IsBlank)
                        {
                            CurrentFrame = CurrentFrame.NextFrame;

                            // 2. Raise Event
                            RaiseEvents();
                        }


                        // 3. Load more frames when nearing the end of the loaded frames
                        if (IsCachingEnabled &&
                            CurrentFrame.CountAfter < Capacity / 3 &&
                            PositionAfterNewest() < DataStream.Length)
                        {
                            // The oldest frame is blanked so that, after rotation to the tail, the
                            // forward fill writes the next row into it.
                            FirstFrame.MarkAsBlank();
                            LoadIndexedFrames(true, FirstFrame.NextFrame);
                            GetUnindexedNextFrames();
                        }

                    }

                    
                    /// <summary>
                    /// Mirror of Next: recycles the newest frame to the head and reads one earlier
                    /// row, as long as data exists before the oldest frame.
                    /// </summary>
                    public void Previous()
                    {

                        // 1. Go to the previous frame; a blank frame before the first row holds no data
                        if (CurrentFrame.PreviousFrame != null && !CurrentFrame.PreviousFrame.IsBlank)
                        {
                            CurrentFrame = CurrentFrame.PreviousFrame;

                            // 2. Raise Event
                            RaiseEvents();
                        }


                        // 3. Load more frames when nearing the start of the loaded frames
                        if (IsCachingEnabled &&
                            CurrentFrame.CountBefore < Capacity / 3 &&
                            PositionAtOldest() > DataStartPosition)
                        {
                            LastFrame.MarkAsBlank();
                            LoadIndexedFrames(false, LastFrame);
                            GetUnindexedPreviousFrames();
                        }
                    }

                #endregion

                #region Seek

                    /// <summary>
                    /// A blank end counts as open, so a partly filled window accepts any target on
                    /// that side. With caching off, every target is handled inside the window.
                    /// </summary>
                    public void Seek(DateTime targetTimeStamp)
                    {

                        // 1. Destination is indexed
                        if (IsCachingEnabled == false ||
                            ((FirstFrame.IsBlank ||
                                targetTimeStamp >= FirstFrame.TimeStamp) &&
                            (LastFrame.IsBlank ||
                                targetTimeStamp <= LastFrame.TimeStamp)))
                        {

                            SeekWithinIndexedFrames(targetTimeStamp);

                        // 2. Destination is unindexed
                        }
                        else
                        {
                            SeekByFindCSV(targetTimeStamp);
                        }
                    }


                    #region SeekUnindexed

                        #region SeekFindCSV Method

                            /// <summary>
                            /// Events stay off during the search and refill, so listeners see one
                            /// notification for the final frame rather than one per step.
                            /// </summary>
                            private void SeekByFindCSV(DateTime targetTimeStamp)
                            {

                                Boolean eventBuffer;
                                long resultPosition;

                                // 1. Disable Events
                                eventBuffer = EventsDisabled;
                                EventsDisabled = true;
                                // 2. Search the uncached data
                                SeekFindCSV(new SeekFindCSVTester((csv1, csv2) =>
                                {

                                    // 3. target is after
                                    if (targetTimeStamp >= RegisterEventFrame.GetTimeStamp(csv2))
                                    {
                                        // Returning 1 means the target is at or after the second
                                        // row's timestamp.
                                        return 1;

                                    // 3. target is before
                                    }
                                    else if (targetTimeStamp < RegisterEventFrame.GetTimeStamp(csv1))
                                    {
                                        // Returning -1 means the target lies before the first row.
                                        return -1;

                                    // 3. target is exact during boundaries
                                    }
                                    else
                                    {
                                        // Returning 0 means the first row is at or before the
                                        // target and the second row is after it.
                                        return 0;
                                    }

                                }));

                                // 4. Go to the found position
                                resultPosition = DataStream.Position;


                                // Move into the frames in memory to reestablish a block of 
                                // both following and preceding frames
                                CurrentFrame = FirstFrame;
                                // Places the cursor so about a quarter of the window lies before
                                // it; with a capacity of 20 it stops once CountBefore reaches 5,
                                // or at the last frame.
                                while (CurrentFrame.CountBefore < Capacity / 4 &&
                                    CurrentFrame.NextFrame != null)
                                {
                                    CurrentFrame = CurrentFrame.NextFrame;
                                }
                                // Every frame is blanked, so both fills treat the whole window as
                                // free space around the cursor.
                                ReadFrame.MarkAsBlankToStart(CurrentFrame);
                                ReadFrame.MarkAsBlankToEnd(CurrentFrame);


                                // Load the following frames
                                DataStream.Position = resultPosition;
                                // The fills read relative to the stream position, so each starts
                                // again from the position the search found.
                                GetUnindexedNextFrames();


                                // Load the preceding frames
                                DataStream.Position = resultPosition;
                                GetUnindexedPreviousFrames();


                                // Restores the caller's setting instead of forcing events on, then
                                // reports the new CurrentFrame once.
                                EventsDisabled = eventBuffer;
                                RaiseEvents();
                            }
                        #endregion

                    #region SeekWithinIndexedFrames
                    /// <summary>
                    /// Steps one frame at a time through Next or Previous, which raise events and
                    /// may recycle frames. Going back, it stops at the earliest frame still at or
                    /// after the target. Going forward, it stops at the last frame at or before the
                    /// target. For example, with frames 10, 20 and 30: from 30 with target 15 it
                    /// stops at 20, and from 10 with target 25 it also stops at 20.
                    /// </summary>
                    private void SeekWithinIndexedFrames(DateTime targetTimeStamp)
                    {

                        if (targetTimeStamp < CurrentFrame.TimeStamp)
                        {
                            if (CurrentFrame.PreviousFrame != null &&
                                !CurrentFrame.PreviousFrame.IsBlank &&
                                targetTimeStamp <= CurrentFrame.PreviousFrame.TimeStamp)
                            {
                                Previous();
                                SeekWithinIndexedFrames(targetTimeStamp);
                            }
                        }
                        else if (targetTimeStamp > CurrentFrame.TimeStamp)
                        {
                            if (CurrentFrame.NextFrame != null &&
                                !CurrentFrame.NextFrame.IsBlank &&
                                targetTimeStamp >= CurrentFrame.NextFrame.TimeStamp)
                            {
                                Next();
                                SeekWithinIndexedFrames(targetTimeStamp);
                            }
                        }
                    }

                    #endregion

                    #endregion

                #endregion


                #region RaiseEvents

                    /// <summary>
                    /// Skips the call when events are disabled or no handler is attached, so the
                    /// null check guards against invoking an empty event.
                    /// </summary>
                    private void RaiseEvents()
                    {
                        if (!EventsDisabled &&
                            CurrentFrameChanged != null)
                        {
                            CurrentFrameChanged(CurrentFrame);
                        }
                    }

                #endregion

            #endregion

        #endregion

    }
}
