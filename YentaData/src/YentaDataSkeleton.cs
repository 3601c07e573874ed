namespace YentaData {
    using System;
    using System.Data;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Ionic.Zip;
    using YentaData.Types;
    using YentaData.Xml;
    using EventHandler = global::System.EventHandler;
    public class YentaDataStreamEventArgs {
        private YentaFile sender;
        private YentaDataStreamEventType eventType;
        private string serialNumber;
        public YentaFile Sender {
            get;
            set;
        }
        public YentaDataStreamEventType EventType {
            get;
            set;
        }
        public string SerialNumber {
            get;
            set;
        }
    }
    public class YentaDecompressionEventArgs : YentaDataStreamEventArgs {
        private ulong bytesExtracted;
        private ulong bytesTotal;
        private DateTime endTime;
        public ulong BytesExtracted {
            get;
            set;
        }
        public ulong BytesTotal {
            get;
            set;
        }
        public int Progress {
            get;
        }
        public DateTime EndTime {
            get;
            set;
        }
    }
    public class YentaCompressionEventArgs : YentaDataStreamEventArgs {
        private long bytesCompressed;
        private string compressedFileName;
        private long bytesTotal;
        private string sourceFileName;
        public long BytesCompressed {
            get;
            set;
        }
        public long BytesTotal {
            get;
            set;
        }
        public int Progress {
            get;
        }
        public string CompressedFileName {
            get;
            set;
        }
        public string SourceFileName {
            get;
            set;
        }
    }
    public abstract class YentaFile {
        public const string EXTENSION_CSV = ".csv";
        public const string EXTENSION_GZIP = ".gz";
        public const string EXTENSION_Yenta = ".dtcr";
        public const string EXTENSION_XML = ".xml";
        public const string FILEFORMAT_VERSION = "1.0";
        public const int BUFFERSIZE_GZIP = 65536;
        public bool decompressionFinished;
        private System.Collections.Generic.List<Thread> workers;
        private bool abortRequested;
        private Form ownerForm;
        private string dataCachePath;
        private string identificationFileName;
        private string workingFileName;
        private global::YentaData.Xml.YentaData identification;
        public event YentaCompressionHandler CompressionProgressUpdate;
        public event YentaDecompressionHandler DecompressionProgressUpdate;
        public delegate bool SaveFileAfterFailure(string filename);
        public string DataCachePath {
            get;
            protected set;
        }
        public string IdentificationFileName {
            get;
            protected set;
        }
        public global::YentaData.Xml.YentaData Identification {
            get;
            protected set;
        }
        public bool HasPendingWorkers {
            get;
        }
    }
    public class YentaFileReader : YentaFile {
        public const int CACHESIZE_READFRAMES = 128;
        public const ushort DEFAULT_STARTADDRESS = 43000;
        public const ushort DEFAULT_ADDRESSRANGE = 6500;
        private string fileName;
        private DateTime availableEndTime;
        private global::YentaData.Xml.Compressor selectedCompressor;
        private ushort[,] registerData;
        public FileStream theStream;
        public string FileName {
            get;
            private set;
        }
        public DateTime AvailableEndTime {
            get;
            private set;
        }
        public global::YentaData.Xml.Compressor SelectedCompressor {
            get;
            private set;
        }
        public ushort[,] RegisterData {
            get;
            private set;
        }
    }
    public sealed class YentaFileWriter : YentaFile {
        private readonly string[] columnNames;
        private Form ownerForm;
        private global::YentaData.Xml.EventTrigger currentRecordingTrigger;
        private global::YentaData.Xml.Chiller selectedChiller;
        private global::YentaData.Xml.Compressor selectedCompressor;
        public global::YentaData.Xml.EventTrigger CurrentRecordingTrigger {
            get;
            private set;
        }
        public bool IsRecording {
            get;
        }
        public global::YentaData.Xml.Chiller SelectedChiller {
            get;
            private set;
        }
        public global::YentaData.Xml.Compressor SelectedCompressor {
            get;
            private set;
        }
    }
    namespace Xml {
        using System.Collections.Generic;
        using System.Xml.Serialization;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
        public class YentaData {
            private SourceApplication sourceApplicationField;
            private SiteInformation siteInformationField;
            private Chiller[] chillerField;
            private EventSampling eventSamplingField;
            private EventTrigger eventTriggerField;
            private string fileFormatVersionField;
            public SourceApplication SourceApplication {
                get {
                    return this.sourceApplicationField;
                }
                set {
                    this.sourceApplicationField = value;
                }
            }
            public SiteInformation SiteInformation {
                get {
                    return this.siteInformationField;
                }
                set {
                    this.siteInformationField = value;
                }
            }
            [System.Xml.Serialization.XmlElementAttribute("Chiller")]
            public Chiller[] Chiller {
                get {
                    return this.chillerField;
                }
                set {
                    this.chillerField = value;
                }
            }
            public EventSampling EventSampling {
                get {
                    return this.eventSamplingField;
                }
                set {
                    this.eventSamplingField = value;
                }
            }
            public EventTrigger EventTrigger {
                get {
                    return this.eventTriggerField;
                }
                set {
                    this.eventTriggerField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string FileFormatVersion {
                get {
                    return this.fileFormatVersionField;
                }
                set {
                    this.fileFormatVersionField = value;
                }
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
        public class Compressor {
            private readonly string[] READ_COMMENTS;
            private readonly string[] WRITE_COMMENTS;
            private string[] writeString;
            private ConnectionInfo connectionInfoField;
            private string compressorNumberInChillerField;
            private string bMCVersionField;
            private string cCVersionField;
            private string modelVersionField;
            private string partNumberField;
            private string serialNumberField;
            private string readFileNameField;
            private string writeFileNameField;
            public bool HasOpenFiles {
                get;
            }
            public ConnectionInfo ConnectionInfo {
                get {
                    return this.connectionInfoField;
                }
                set {
                    this.connectionInfoField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string CompressorNumberInChiller {
                get {
                    return this.compressorNumberInChillerField;
                }
                set {
                    this.compressorNumberInChillerField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string BMCVersion {
                get {
                    return this.bMCVersionField;
                }
                set {
                    this.bMCVersionField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string CCVersion {
                get {
                    return this.cCVersionField;
                }
                set {
                    this.cCVersionField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string ModelVersion {
                get {
                    return this.modelVersionField;
                }
                set {
                    this.modelVersionField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string PartNumber {
                get {
                    return this.partNumberField;
                }
                set {
                    this.partNumberField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string SerialNumber {
                get {
                    return this.serialNumberField;
                }
                set {
                    this.serialNumberField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string ReadFileName {
                get {
                    return this.readFileNameField;
                }
                set {
                    this.readFileNameField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string WriteFileName {
                get {
                    return this.writeFileNameField;
                }
                set {
                    this.writeFileNameField = value;
                }
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
        public class Event {
            private string samplePeriodInSecsField;
            private string maxNumHitsPer24HrsField;
            private string beforeEventInSecsField;
            private string afterEventInSecsField;
            private EventType typeField;
            private HorizonType horizonField;
            private bool enabledField;
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string SamplePeriodInSecs {
                get {
                    return this.samplePeriodInSecsField;
                }
                set {
                    this.samplePeriodInSecsField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string MaxNumHitsPer24Hrs {
                get {
                    return this.maxNumHitsPer24HrsField;
                }
                set {
                    this.maxNumHitsPer24HrsField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string BeforeEventInSecs {
                get {
                    return this.beforeEventInSecsField;
                }
                set {
                    this.beforeEventInSecsField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string AfterEventInSecs {
                get {
                    return this.afterEventInSecsField;
                }
                set {
                    this.afterEventInSecsField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public EventType Type {
                get {
                    return this.typeField;
                }
                set {
                    this.typeField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public HorizonType Horizon {
                get {
                    return this.horizonField;
                }
                set {
                    this.horizonField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool Enabled {
                get {
                    return this.enabledField;
                }
                set {
                    this.enabledField = value;
                }
            }
        }
    }
    namespace Types {
        using YentaData.Xml;
        public abstract class RegisterEventFrame {
            private DateTime timeStamp;
            public abstract void SetData(DataRow row);
            public DateTime TimeStamp {
                get;
                protected set;
            }
            public long LongTimeStamp {
                get;
            }
        }
        public sealed class ReadFrame : RegisterEventFrame {
            public const int OFFSET_ADDRESS = 0;
            public const int OFFSET_VALUE = 1;
            private ushort[,] dataPairs;
            private ReadFrame nextFrame;
            private ReadFrame previousFrame;
            public ushort[,] DataPairs {
                get;
                private set;
            }
            public int CountAfter {
                get;
            }
            public int CountBefore {
                get;
            }
            public bool IsBlank {
                get;
            }
            public ReadFrame NextFrame {
                get;
                set;
            }
            public ReadFrame PreviousFrame {
                get;
                set;
            }
        }
        public sealed class WriteFrame : RegisterEventFrame {
            private string text;
            private ushort startAddress;
            private ushort[] values;
            private Constants.WriteType writeType;
            public ushort StartAddress {
                get;
                private set;
            }
            public ushort[] Values {
                get;
                private set;
            }
            public Constants.WriteType WriteType {
                get;
                private set;
            }
        }
    }
}
