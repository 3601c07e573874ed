/*
 * Parses semicolon-delimited CSV rows from a stream into WriteFrame objects and exposes them
 * through IListSource. The constructors open the stream and start an empty list, so ReadAll must
 * run before GetList returns any frames; Deinitialize empties the list and closes the stream.
 */
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using Logging;
using static Logging.CSV;

namespace YentaData.Types
{
    public sealed class WriteFrameReader : CSVStream, IListSource
    {
        List<WriteFrame> frameList;
        public List<WriteFrame> FrameList
        {
          get { return frameList; }
          private set { frameList = value; }
        }

        public WriteFrameReader (System.IO.Stream stream) : base(";")
        {
            Open(stream);
            InitializeFrameList();
        }

        /// <summary>
        /// The file is opened read-only with FileMode.Open, so a missing file throws here.
        /// </summary>
        public WriteFrameReader (string fileName) : this (new System.IO.FileStream (fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {}

        void InitializeFrameList()
        {
            if (FrameList != null) {
                FrameList.Clear ();
            }
            FrameList = new List<WriteFrame> ();
        }

        public void Deinitialize()
        {
          FrameList.Clear ();
          Close ();
        }

        public void ReadAll()
        {
          // Clearing first means repeated calls replace the frames instead of appending.
          FrameList.Clear (); 
          DataRow dr;
          
          // A null row ends the loop.
          while ((dr = ReadNextCSVRow ()) != null) {
            
            FrameList.Add (new WriteFrame (dr));
          }
        }

        #region IListSource implementation

        public bool ContainsListCollection {
          get {
            // False tells binders that GetList returns the frames themselves, not a list of lists.
            return false;
          }
        }

        public IList GetList ()
        {
          return FrameList;
        }

        #endregion
    }
}
