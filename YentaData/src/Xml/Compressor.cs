namespace YentaData.Xml
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using static Logging.CSV;
    using global::YentaData.Constants;
    
    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Compressor
    {
        
        private ConnectionInfo connectionInfoField;
        
        private string compressorNumberInChillerField;
        
        private string bMCVersionField;
        
        private string cCVersionField;
        
        private string modelVersionField;
        
        private string partNumberField;
        
        private string serialNumberField;
        
        private string readFileNameField;
        
        private string writeFileNameField;

        [XmlIgnore]
        private CSVStream _readFrameStream;

        [XmlIgnore]
        private CSVStream _writeFrameStream;

        public ConnectionInfo ConnectionInfo
        {
            get
            {
                return connectionInfoField;
            }
            set
            {
                connectionInfoField = value;
            }
        }

        [XmlAttributeAttribute(DataType="integer")]
        public string CompressorNumberInChiller
        {
            get
            {
                return compressorNumberInChillerField;
            }
            set
            {
                compressorNumberInChillerField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string BMCVersion
        {
            get
            {
                return bMCVersionField;
            }
            set
            {
                bMCVersionField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string CCVersion
        {
            get
            {
                return cCVersionField;
            }
            set
            {
                cCVersionField = value;
            }
        }

        [XmlAttributeAttribute(DataType="integer")]
        public string ModelVersion
        {
            get
            {
                return modelVersionField;
            }
            set
            {
                modelVersionField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string PartNumber
        {
            get
            {
                return partNumberField;
            }
            set
            {
                partNumberField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string SerialNumber
        {
            get
            {
                return serialNumberField;
            }
            set
            {
                serialNumberField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string ReadFileName
        {
            get
            {
                return readFileNameField;
            }
            set
            {
                readFileNameField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string WriteFileName
        {
            get
            {
                return writeFileNameField;
            }
            set
            {
                writeFileNameField = value;
            }
        }

        public bool HasOpenFiles
        {
            get
            {
                return !((_readFrameStream == null) && (_writeFrameStream == null));
            }
        }

        private readonly string[] READ_COMMENTS = {"Yenta Read Frame Data"};

        private readonly string[] WRITE_COMMENTS = {"Yenta Write Frame Data"};

        public void InitializeReadOutputFile(string filePath, string fileName, string[] header)
        {
            if (_readFrameStream == null)
            {
                ReadFileName = fileName;
                _readFrameStream = new CSVStream(";");
                _readFrameStream.Create(filePath + ReadFileName, header, READ_COMMENTS);
            }
        }

        public void InitializeWriteOutputFile(string filePath, string fileName, string[] header)
        {
            if (_writeFrameStream == null)
            {
                WriteFileName = fileName;
                _writeFrameStream = new CSVStream(";");
                _writeFrameStream.Create(filePath + WriteFileName, header, WRITE_COMMENTS);
            }
        }

        public void CloseFiles(string additionalExtension)
        {
            if (_readFrameStream != null)
            {
                _readFrameStream.Close();
                _readFrameStream = null;
                ReadFileName = ReadFileName + additionalExtension;
            }
            
            if (_writeFrameStream != null)
            {
                _writeFrameStream.Close();
                _writeFrameStream = null;
                WriteFileName = WriteFileName + additionalExtension;
            }
        }

        public void WriteReadFrame(DateTime timeStamp, UInt16[,] addressDataPair)
        {
            CollectAndWriteFrame(_readFrameStream, timeStamp,
                delegate(DataRow csvRow)
                {
                    for (int i = 0; i < addressDataPair.Length/addressDataPair.Rank; i++)
                    {
                        if (csvRow.Table.Columns.IndexOf(addressDataPair[i, 0].ToString()) > -1)
                            csvRow[addressDataPair[i, 0].ToString()] = addressDataPair[i, 1];
                    }
                }
            );
        }

        public void WriteWriteFrame(DateTime timeStamp, WriteType writeType, UInt16 startAddress, params UInt16[] values)
        {
            CollectAndWriteFrame(_writeFrameStream, timeStamp,
                delegate(DataRow csvRow)
                {
                    csvRow["WriteType"] = writeType.ToString();
                    csvRow["StartAddress"] = startAddress.ToString();
                    var joinedValues = "";

                    for (int i = 0; i < values.Length; joinedValues += values[i++] + ",")
                        ;

                    csvRow["Values"] = joinedValues.TrimEnd(',');
                }
            );
        }

        private static void CollectAndWriteFrame(CSVStream csvStream, DateTime timeStamp, Action<DataRow> appendData)
        {
            if (csvStream != null)
            {
                var csvRow = csvStream.GetNewCSVRow();

                csvRow["TimeStamp"] = timeStamp.ToString("yyyyMMddHHmmssfff");
                appendData(csvRow);
                csvStream.WriteCSVRow(csvRow);
            }
        }
    }
}
