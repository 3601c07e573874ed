/*
 * Extracts a zip archive into its own cache folder, takes the first top-level XML file found there
 * as the identification file, and exposes the decompressed read and write data of one compressor
 * at a time. The constructor unpacks before it initializes, and SetBraleRioStreams must run before
 * ReadLine or the stream helpers have data to work on. Each time the read reader changes frame,
 * that frame's register values are copied into a fixed table of 3000 addresses, 40000 through
 * 42999.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using YentaData.Xml;
using YentaData.Types;
using Ionic.Zip;

namespace YentaData
{
	public sealed class YentaFileReader: YentaFile
	{
		/// <summary>
		/// Frame cache size handed to each ReadFrameReader created in SetBraleRioStreams.
		/// </summary>
		public const int CACHESIZE_READFRAMES = 128;
		
		/// <summary>
		/// Register table covers addresses from DEFAULT_STARTADDRESS up to, but not including,
		/// start plus range, so 40000 to 42999.
		/// </summary>
		public const System.UInt16 DEFAULT_STARTADDRESS = 40000;
		public const System.UInt16 DEFAULT_ADDRESSRANGE = 3000;
		
		FileStream fileStream;
		string fileName;
		DateTime availableEndTime;
		ReadFrameReader readData;
		WriteFrameReader writeData;
		Compressor compressor;
		UInt16[,] registerData;
		
		public string FileName {
			get { return this.fileName; }
			private set { this.fileName = value; }
		}
		public DateTime AvailableEndTime {
			get { return this.availableEndTime; }
			private set{ this.availableEndTime = value; }
		}
		public ReadFrameReader CurrentReadData {
			get { return this.readData; }
			private set { this.readData = value; }
		}
		public WriteFrameReader CurrentWriteData {
			get { return this.writeData; }
			private set { this.writeData = value; }
		}
		public Compressor SelectedCompressor {
			get {return this.compressor;}
			private set {this.compressor = value;}
		}
		public UInt16[,] RegisterData {
			get {return this.registerData;}
			private set {this.registerData = value;}
		}
		
		public YentaFileReader(string fileName, string dataCachePath)
			: this(fileName, dataCachePath, true)
		{
		}
		/// <summary>
		/// The base receives a cache path built from both arguments: "C:\cache" and "D:\logs\a.zip"
		/// give "C:\cache_a.zip".
		/// </summary>
		public YentaFileReader(string fileName, string dataCachePath, bool overwrite)
			: base(dataCachePath + "_" + System.IO.Path.GetFileName(fileName))
		{
			if(!File.Exists(fileName))
				throw new ArgumentException("Specified file does not exist!");
			
			FileName = fileName;
			
			// Unpacked first, so that Initialize reads the archive's identification file.
			Unpack(overwrite);
			Initialize();
		}
		
		public override void Initialize()
		{
			RegisterData = new UInt16[YentaFileReader.DEFAULT_ADDRESSRANGE, 2];
			// Length / Rank is 6000 / 2 = 3000 rows; column 0 holds the address (row 5 holds
			// 40005) and column 1 holds the value.
			for(int i = 0; i < RegisterData.Length / RegisterData.Rank; i++)
				RegisterData[i, 0] = (System.UInt16)(YentaFileReader.DEFAULT_STARTADDRESS + i);
			
			base.Initialize();
		}
		public void Unpack(bool overwrite)
		{
			using(ZipFile archive = new ZipFile(FileName)) {
				string basePath = Path.GetFullPath(DataCachePath);
				foreach(ZipEntry entry in archive) {
					// Every entry is checked before any extraction, so one entry that resolves
					// outside the cache folder stops the whole archive from being written.
					if(!IsInsideFolder(basePath, entry.FileName))
						throw new InvalidDataException("Archive entry '" + entry.FileName + "' lies outside the data cache folder!");
				}
				// overwrite chooses between silently replacing cached files and keeping existing
				// ones.
				archive.ExtractAll(DataCachePath, overwrite ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.DoNotOverwrite);
			}

			string[] xmlFiles = Directory.GetFiles(DataCachePath, "*.xml", SearchOption.TopDirectoryOnly);
			
			// With no XML file present, IdentificationFileName keeps whatever value it already
			// had.
			if(xmlFiles == null || (xmlFiles.Length > 0) == false)
				return;
			
			IdentificationFileName = xmlFiles[0];
		}
		
		static bool IsInsideFolder(string basePath, string entryName)
		{
			string root = basePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			// The entry is resolved against the root and normalised, so with root "C:\cache_a.zip"
			// the entry "..\x" becomes "C:\x", which fails the prefix test.
			string target = Path.GetFullPath(Path.Combine(root + Path.DirectorySeparatorChar, entryName)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			return string.Equals(target, root, StringComparison.OrdinalIgnoreCase)
				|| target.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}
		
		public override void Deinitialize()
		{
			CloseBraleRioStreams();
			
			base.Deinitialize();
		}
		
		public void SetBraleRioStreams(Compressor compressor)
		{
			string cacheFileName;
			
			// Any streams from an earlier compressor are released before new ones are opened.
			CloseBraleRioStreams();
			
			SelectedCompressor = compressor;
			
			// Get the data reader classes for the read and write file
			fileStream = (FileStream)DecompressCachedFile(SelectedCompressor.SerialNumber, true, DataCachePath, compressor.ReadFileName, out cacheFileName);
			CurrentReadData = new ReadFrameReader(fileStream, CACHESIZE_READFRAMES);
			CurrentReadData.CurrentFrameChanged += ReadFrameChanged;
			
			if(compressor.WriteFileName != null)
				writeData = new WriteFrameReader(DecompressCachedFile(SelectedCompressor.SerialNumber, false, DataCachePath, compressor.WriteFileName, out cacheFileName));
			
			// Fills the register table from the first frame at once rather than waiting for a
			// frame change.
			ReadFrameChanged(CurrentReadData.FirstFrame);
			
			// Start at the start of the file
			fileStream.Position = 0;
		}
		
		public void CloseBraleRioStreams()
		{
			AvailableEndTime = DateTime.MinValue;
			
			// Work threads are cancelled before the readers and the stream are released.
			CancelWorkThreads();
			
			if(CurrentReadData != null) {
				CurrentReadData.Deinitialize();
				CurrentReadData = null;
			}
			
			if(CurrentWriteData != null) {
				CurrentWriteData.Deinitialize();
				CurrentWriteData = null;
			}

			if(fileStream != null) {
				fileStream.Dispose();
				fileStream = null;
			}

			SelectedCompressor = null;
		}

		void ReadFrameChanged(ReadFrame frame)
		{
			// Only pairs whose address lies in 40000 to 42999 are stored, in row address minus
			// 40000, so address 40010 updates row 10; all other pairs are ignored.
			for(int i = 0; i < frame.DataPairs.Length / frame.DataPairs.Rank; i++)
				if(frame.DataPairs[i, 0] >= YentaFileReader.DEFAULT_STARTADDRESS && frame.DataPairs[i, 0] < YentaFileReader.DEFAULT_STARTADDRESS + YentaFileReader.DEFAULT_ADDRESSRANGE) {
					RegisterData[frame.DataPairs[i, 0] - YentaFileReader.DEFAULT_STARTADDRESS, 1] = frame.DataPairs[i, 1];
				}
		}

		/// <summary>
		/// An extract-stop event gives the exact end time; any other event has its end time passed
		/// through the identification's event trigger first.
		/// </summary>
		protected override void OnDecompressionProgressUpdate(YentaDecompressionEventArgs args)
		{
			// If a progressupdate on an endmarker is returned, we should adjust acordingly the last seen available data
			if(args.EventType == YentaDataStreamEventType.YentaDataStreamExtractStop)
				AvailableEndTime = args.EndTime;
			else
				AvailableEndTime = Identification.EventTrigger.GetEndTime(args.EndTime);
			
			base.OnDecompressionProgressUpdate(args);
		}
		
		public string ReadLine(bool directionChanged)
		{
			List<char> resultString = new List<char>();
			int c;
			bool endOfLine;
			bool endOfFile;
			
			int lineCount = 0;
			// When directionChanged is set, two lines are read and only the second is returned.
			if(directionChanged)
				lineCount = 1;
			
			for(int idx = 0; idx <= lineCount; idx++) {
				c = 0;
				endOfLine = false;
				endOfFile = false;
				resultString.Clear();
				
				while(!endOfFile && !endOfLine) {
					c = fileStream.ReadByte();
					
					// A byte below CHARACTER_ENDOFLINE ends the line, and the byte after it is
					// consumed as well.
					if(c < ReadFrameReader.CHARACTER_ENDOFLINE) {
						endOfLine = true;
						c = fileStream.ReadByte();
					}
					else if(c == -1)
						endOfFile = true;
					else
						resultString.Add((char)c);
				}
			}
			
			return new string(resultString.ToArray());
		}
		
		public void setStreamPosition(long pos)
		{
			// Does nothing when no stream is open.
			if(fileStream != null)
				fileStream.Position = pos;
		}

		public long getStreamLength()
		{
			long pos = 0;

			// Returns 0 when no stream is open.
			if(fileStream != null)
				pos = fileStream.Length;

			return pos;
		}
	}
}
