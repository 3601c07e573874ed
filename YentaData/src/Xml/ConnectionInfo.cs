namespace YentaData.Xml {
    /// <summary>
    /// The link a compressor was read over: a serial port (RTU) or a TCP connection.
    /// </summary>
    public enum SupportedCommunicationTypes {
        Serial,
        TCP,
    }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
        public class ConnectionInfo {
            private string slaveAddressField;
            private SupportedCommunicationTypes connectionTypeField;
            private string serialPortNameField;
            private string baudRateField;
            private string dataBitsField;
            private string parityField;
            private string stopBitsField;
            private string tCPAddressField;
            private int tCPPortField;
            private bool tCPPortFieldSpecified;
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string SlaveAddress {
                get {
                    return this.slaveAddressField;
                }
                set {
                    this.slaveAddressField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public SupportedCommunicationTypes ConnectionType {
                get {
                    return this.connectionTypeField;
                }
                set {
                    this.connectionTypeField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string SerialPortName {
                get {
                    return this.serialPortNameField;
                }
                set {
                    this.serialPortNameField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string BaudRate {
                get {
                    return this.baudRateField;
                }
                set {
                    this.baudRateField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string DataBits {
                get {
                    return this.dataBitsField;
                }
                set {
                    this.dataBitsField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string Parity {
                get {
                    return this.parityField;
                }
                set {
                    this.parityField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
            public string StopBits {
                get {
                    return this.stopBitsField;
                }
                set {
                    this.stopBitsField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string TCPAddress {
                get {
                    return this.tCPAddressField;
                }
                set {
                    this.tCPAddressField = value;
                }
            }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int TCPPort {
                get {
                    return this.tCPPortField;
                }
                set {
                    this.tCPPortField = value;
                }
            }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool TCPPortSpecified {
                get {
                    return this.tCPPortFieldSpecified;
                }
                set {
                    this.tCPPortFieldSpecified = value;
                }
            }
        }
}
