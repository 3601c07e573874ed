/*
 * Manages a hidden on-disk cache directory of CSV data and an XML identification record, and moves
 * that data in and out of a single archive. For export, a background thread writes the
 * identification XML, gzips every cached CSV, and bundles the .gz files plus the XML into an
 * uncompressed zip. For import, a cached .gz file is expanded on a background thread while the
 * caller waits until enough data exists, then reads the growing file. Both kinds of worker
 * register in a shared thread list guarded by a lock, which CancelWorkThreads uses to abort them
 * and wait for them to finish. Progress reaches subscribers through the two events, raised on the
 * worker threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Ionic.Zip;
using ZipFile = Ionic.Zip.ZipFile;
using Logging;
using YentaData.Types;
using YentaData.Xml;

namespace YentaData
{
	/// <summary>
	/// Subclasses must set IdentificationFileName before calling Initialize.
	/// </summary>
	public abstract class YentaFile
	{
		/// <summary>
		/// Raised from worker threads, so handlers run off the caller's thread.
		/// </summary>
		public event YentaCompressionHandler CompressionProgressUpdate;

		public event YentaDecompressionHandler DecompressionProgressUpdate;

		public const string EXTENSION_CSV = ".csv";

		public const string EXTENSION_GZIP = ".gz";

		public const string EXTENSION_Yenta = ".yenta";

		public const string EXTENSION_XML = ".xml";

		public const string FILEFORMAT_VERSION = "1.0";

		/// <summary>
		/// Chunk size in bytes for every read and write in both the compression and the
		/// decompression loops.
		/// </summary>
		public const int BUFFERSIZE_GZIP = 65536;

		public string DataCachePath { get; protected set; }

		public string IdentificationFileName { get; protected set; }

		public YentaData.Xml.YentaData Identification { get; protected set; }

		/// <summary>
		/// Gets a value indicating whether this instance has pending workers.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has pending workers; otherwise, <c>false</c>.
		/// </value>
		public bool HasPendingWorkers
		{
			get
			{
				// Each worker removes itself in its finally block, so this drops to false only
				// once every started worker has ended, including aborted ones.
				return this.workerThreads.Count > 0;
			}
		}

		/// <summary>
		/// Holds the workers that have started and not yet finished; it also serves as the lock
		/// object for itself and for forceAbortWorkerThreads.
		/// </summary>
		private List<Thread> workerThreads = new List<Thread>();

		/// <summary>
		/// Set while CancelWorkThreads runs, so that a worker created during cancellation is never
		/// added or started.
		/// </summary>
		private bool forceAbortWorkerThreads;

		protected YentaFile(string dataCachePath)
		{
			// Remove \\ from the end of the FilePath
			this.DataCachePath = dataCachePath.TrimEnd(new char[]
			{
				Path.DirectorySeparatorChar
			});
			// CreateDirectory does nothing if the folder exists; assigning Hidden replaces all of
			// its other attributes. For example, "C:\cache\\" is stored as "C:\cache".
			Directory.CreateDirectory(this.DataCachePath).Attributes = FileAttributes.Hidden;
		}

		public virtual void Initialize()
		{
			// The name is used as given, not joined to DataCachePath. A missing file yields a new
			// object stamped with FILEFORMAT_VERSION instead of null.
			this.Identification = YentaFile.InitializeIdentificationObject(this.IdentificationFileName, true);
		}

		protected static YentaData.Xml.YentaData InitializeIdentificationObject(string path, bool createIfNoFileFound)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(YentaData.Xml.YentaData));
			YentaData.Xml.YentaData result;
			if (File.Exists(path))
			{
				using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					result = (YentaData.Xml.YentaData)xmlSerializer.Deserialize(fileStream);
				}
			}
			else if (!createIfNoFileFound)
			{
				// Only callers passing false can get null back.
				result = null;
			}
			else
			{
				result = new YentaData.Xml.YentaData
				{
					FileFormatVersion = FILEFORMAT_VERSION
				};
			}
			return result;
		}

		protected static void SaveIdentificationObject(string path, YentaData.Xml.YentaData informationObject)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(YentaData.Xml.YentaData));
			XmlWriter xmlWriter = null;
			FileStream fileStream = null;
			try
			{
				XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
				// Entitize writes newline characters in text as character references, so they
				// survive the newline normalisation a reader applies.
				xmlWriterSettings.NewLineHandling = NewLineHandling.Entitize;
				fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
				xmlWriter = XmlWriter.Create(fileStream, xmlWriterSettings);
				xmlSerializer.Serialize(xmlWriter, informationObject);
			}
			finally
			{
				// The writer is closed first so its buffered XML reaches the file stream before
				// that stream is closed.
				if (xmlWriter != null)
				{
					xmlWriter.Close();
				}
				if (fileStream != null)
				{
					fileStream.Close();
				}
			}
		}

		public virtual void Deinitialize()
		{
			try
			{
				if (this.DataCachePath != null && Directory.Exists(this.DataCachePath))
				{
					Directory.Delete(this.DataCachePath, true);
				}
			}
			catch (Exception)
			{
			}
		}

		protected static string CompressFile(string fileName)
		{
			YentaCompressionEventArgs args = new YentaCompressionEventArgs(fileName);
			// The target .gz name comes from the args object, built from fileName; no progress
			// callback is passed.
			YentaFile.CompressFile(null, args);
			return args.CompressedFileName;
		}

		protected static void CompressFile(YentaCompressionHandler onProgress, YentaCompressionEventArgs args)
		{
			byte[] buffer = new byte[BUFFERSIZE_GZIP];
			FileStream stream = null;
			FileStream zippedStream = null;
			GZipStream compressionStream = null;
			try
			{
				stream = new FileStream(args.SourceFileName, FileMode.Open, FileAccess.Read);
				args.BytesTotal = stream.Length;
				zippedStream = new FileStream(args.CompressedFileName, FileMode.Create, FileAccess.Write);
				// leaveOpen is true, so closing the gzip stream writes its trailer but leaves
				// zippedStream open; the finally block then closes zippedStream last.
				compressionStream = new GZipStream(zippedStream, CompressionMode.Compress, true);
				args.EventType = YentaDataStreamEventType.YentaDataStreamStart;
				args.BytesCompressed = 0;
				if (onProgress != null)
				{
					onProgress(args);
				}
				args.EventType = YentaDataStreamEventType.YentaDataStreamProgress;
				int lastProgress = 0;
				int bytesRead;
				for (;;)
				{
					bytesRead = stream.Read(buffer, 0, buffer.Length);
					if (bytesRead <= 0)
					{
						break;
					}
					compressionStream.Write(buffer, 0, bytesRead);
					compressionStream.Flush();
					args.BytesCompressed += bytesRead;
					// Reports only when Progress has risen by at least one since the last report,
					// so a 64 KiB chunk that moves it by less sends nothing.
					if (args.Progress - lastProgress >= 1 && onProgress != null)
					{
						lastProgress = args.Progress;
						onProgress(args);
					}
				}
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
				if (compressionStream != null)
				{
					compressionStream.Close();
				}
				if (zippedStream != null)
				{
					zippedStream.Close();
				}
			}
		}

		protected void CompressCachedFiles(string fileName, string serialNumber)
		{
			YentaCompressionEventArgs args = new YentaCompressionEventArgs(fileName, this, serialNumber);
			Thread work = null;
			// The lambda captures the variable work, which is assigned before the thread starts,
			// so inside the thread it refers to this thread.
			work = new Thread(delegate()
			{
				ZipFile zipFile = null;
				try
				{
					try
					{
						// Must come before CreateZipFile, which adds this saved file to the
						// archive.
						YentaFile.SaveIdentificationObject(this.GetCachedFileName(this.IdentificationFileName), this.Identification);
						// An empty target name skips archiving and reports only an Error event.
						if (fileName.Length > 0)
						{
							zipFile = this.CreateZipFile(fileName, args);
							zipFile.Save(fileName);
							args.EventType = YentaDataStreamEventType.YentaDataStreamEnd;
							this.OnCompressionProgressUpdate(args);
						}
						else
						{
							args.EventType = YentaDataStreamEventType.YentaDataStreamError;
							this.OnCompressionProgressUpdate(args);
						}
					}
					catch (ThreadAbortException)
					{
						Logging.Logging.Debug("Async Yenta file compression canceled by user");
					}
				}
				finally
				{
					if (zipFile != null)
					{
						zipFile.Dispose();
					}
					if (work != null)
					{
						lock (this.workerThreads)
						{
							this.workerThreads.Remove(work);
						}
					}
				}
			});
			lock (this.workerThreads)
			{
				// If cancellation is in progress the thread is discarded unstarted, and no event
				// is ever raised for this request.
				if (!this.forceAbortWorkerThreads)
				{
					this.workerThreads.Add(work);
					work.Start();
				}
			}
		}

		private ZipFile CreateZipFile(string fileName, YentaCompressionEventArgs args)
		{
			Logging.Logging.Debug("Async Yenta file compression started...");
			// A new archive, saved over any file of that name. Opening the existing file here made
			// every entry a duplicate.
			ZipFile zipFile = new ZipFile();
			// Stored without compression because every data entry is already gzipped.
			zipFile.CompressionLevel = Ionic.Zlib.CompressionLevel.None;
			string[] csvFiles = Directory.GetFiles(this.DataCachePath, "*.csv", SearchOption.TopDirectoryOnly);
			// All CSVs share one args object; only SourceFileName changes between files, and each
			// file's progress goes through OnCompressionProgressUpdate.
			for (int i = 0; i < csvFiles.Length; i++)
			{
				args.SourceFileName = csvFiles[i];
				YentaFile.CompressFile(new YentaCompressionHandler(this.OnCompressionProgressUpdate), args);
			}
			// Takes every .gz in the cache, including any left there earlier, and flattens them
			// into the archive's root folder.
			zipFile.AddFiles(Directory.GetFiles(this.DataCachePath, "*.gz", SearchOption.TopDirectoryOnly), false, "\\");
			zipFile.AddFile(this.GetCachedFileName(this.IdentificationFileName), "\\");
			return zipFile;
		}

		protected virtual void OnCompressionProgressUpdate(YentaCompressionEventArgs args)
		{
			if (this.CompressionProgressUpdate != null)
			{
				this.CompressionProgressUpdate(args);
			}
		}

		protected static void DecompressFile(string compressedFileName, string decompressedFileName)
		{
			YentaFile.DecompressFile(compressedFileName, decompressedFileName, null, new YentaDecompressionEventArgs());
		}

		protected static void DecompressFile(string compressedFileName, string decompressedFileName, YentaDecompressionHandler onProgress, YentaDecompressionEventArgs args)
		{
			FileStream file = null;
			FileStream tempFile = null;
			GZipStream stream = null;
			byte[] buffer = new byte[BUFFERSIZE_GZIP];
			try
			{
				file = new FileStream(compressedFileName, FileMode.Open, FileAccess.Read);
				// A gzip stream ends with the uncompressed length modulo 2^32; read here as a
				// signed int, it equals the real size only for data under 2 GiB.
				file.Seek(-4L, SeekOrigin.End);
				file.Read(buffer, 0, 4);
				args.BytesTotal = BitConverter.ToInt32(buffer, 0);
				file.Seek(0L, SeekOrigin.Begin);
				stream = new GZipStream(file, CompressionMode.Decompress);
				tempFile = new FileStream(decompressedFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
				int lastProgress = 0;
				args.BytesExtracted = 0;
				args.EventType = YentaDataStreamEventType.YentaDataStreamExtractStart;
				if (onProgress != null)
				{
					onProgress(args);
				}
				args.EventType = YentaDataStreamEventType.YentaDataStreamExtractProgress;
				int bytesRead;
				while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					tempFile.Write(buffer, 0, bytesRead);
					tempFile.Flush();
					args.BytesExtracted += bytesRead;
					// Progress events stop below 100; completion is reported by the ExtractStop
					// event after the loop.
					if (args.Progress - lastProgress >= 1 && args.Progress < 100)
					{
						// EndTime is refreshed only when an event fires, taken from the buffer
						// just read, and DecompressCachedFile's wait loop polls it.
						args.EndTime = RegisterEventFrame.GetTimeStamp(buffer);
						lastProgress = args.Progress;
						if (onProgress != null)
						{
							onProgress(args);
						}
					}
				}
				args.EventType = YentaDataStreamEventType.YentaDataStreamExtractStop;
				if (onProgress != null)
				{
					onProgress(args);
				}
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
				if (stream != null)
				{
					stream.Close();
				}
				if (tempFile != null)
				{
					tempFile.Close();
				}
			}
		}

		protected Stream DecompressCachedFile(string serialNumber, bool enableNotificationEvents, string dataCachePath, string fileName, out string filePath)
		{
			// Files without a .gz suffix skip decompression and are opened directly at the end.
			filePath = YentaFile.GetCachedFileName(dataCachePath, fileName);
			if (filePath.EndsWith(".gz", StringComparison.CurrentCultureIgnoreCase))
			{
				string compressedFileName = filePath;
				// The case-insensitive match strips only the final suffix, so "DATA.CSV.GZ"
				// becomes "DATA.CSV", which is also returned through filePath.
				string decompressedFileName = filePath.Remove(filePath.LastIndexOf(".gz", StringComparison.CurrentCultureIgnoreCase));
				filePath = decompressedFileName;
				YentaDecompressionEventArgs args = new YentaDecompressionEventArgs(this, serialNumber);
				Thread work = null;
				work = new Thread(delegate()
				{
					Logging.Logging.Debug("Async Yenta file decompression starting...");
					try
					{
						try
						{
							YentaFile.DecompressFile(compressedFileName, decompressedFileName, delegate(YentaDecompressionEventArgs progressArgs)
							{
								if (enableNotificationEvents)
								{
									this.OnDecompressionProgressUpdate(progressArgs);
								}
							}, args);
							Logging.Logging.Debug("Async Yenta file decompression complete");
						}
						catch (ThreadAbortException)
						{
							Logging.Logging.Debug("Async Yenta file decompression canceled by user");
							// A cancelled extraction sends two events in turn: Canceled, then
							// Error.
							args.EventType = YentaDataStreamEventType.YentaDataStreamCanceled;
							if (enableNotificationEvents)
							{
								this.OnDecompressionProgressUpdate(args);
							}
							args.EventType = YentaDataStreamEventType.YentaDataStreamError;
							if (enableNotificationEvents)
							{
								this.OnDecompressionProgressUpdate(args);
							}
						}
					}
					finally
					{
						if (work != null)
						{
							lock (this.workerThreads)
							{
								this.workerThreads.Remove(work);
							}
						}
					}
				});
				lock (this.workerThreads)
				{
					if (!this.forceAbortWorkerThreads)
					{
						this.workerThreads.Add(work);
						work.Start();
					}
				}
				// Blocks the caller until the extracted data reaches the trigger start time plus
				// FrameFinalization seconds, until Progress reaches 100, or until the worker has
				// ended (cancelled before it started, or aborted). The stream is then opened while
				// the worker is still writing, which is why the temp file is created with
				// FileShare.Read.
				while (args.EndTime < this.Identification.EventTrigger.GetStartTime(args.EndTime).AddSeconds(RegisterEventFrame.FrameFinalization) && args.Progress < 100 && work.IsAlive)
				{
					Thread.Sleep(250);
				}
			}
			// ReadWrite sharing is needed because the worker may still hold the decompressed file
			// open for writing.
			return new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		}

		protected virtual void OnDecompressionProgressUpdate(YentaDecompressionEventArgs args)
		{
			if (this.DecompressionProgressUpdate != null)
			{
				this.DecompressionProgressUpdate(args);
			}
		}

		public void CancelWorkThreads()
		{
			// While the lock is held, exiting workers block on their own Remove call, so the list
			// is not changed during ForEach.
			lock (this.workerThreads)
			{
				this.forceAbortWorkerThreads = true;
				this.workerThreads.ForEach(YentaFile.CancelWorkerThread);
			}
			// Polls every 250 ms until all aborted workers have run their finally blocks; only
			// then may new workers start again.
			while (this.HasPendingWorkers)
			{
				Thread.Sleep(250);
			}
			this.forceAbortWorkerThreads = false;
		}

		protected string GetCachedFileName(string fileName)
		{
			return YentaFile.GetCachedFileName(this.DataCachePath, fileName);
		}

		public static string GetCachedFileName(string dataCachePath, string fileName)
		{
			// For example, "C:\cache" and "id.xml" give "C:\cache\id.xml"; the path must not
			// already end in a separator.
			return string.Format("{0}{1}{2}", dataCachePath, Path.DirectorySeparatorChar, fileName);
		}

		private static void CancelWorkerThread(Thread thread)
		{
			thread.Abort();
		}
	}
}
