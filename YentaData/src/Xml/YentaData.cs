#pragma warning disable 1591

namespace YentaData.Xml {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class YentaData {
        
        private SourceApplication sourceApplicationField;
        
        private SiteInformation siteInformationField;
        
        private Chiller[] chillerField;
        
        private EventSampling eventSamplingField;
        
        private EventTrigger eventTriggerField;

        private string fileFormatVersionField;

        public EventTrigger AddEvent(string serialNumber)
        {
            if (EventTrigger == null) EventTrigger = new EventTrigger();
            this.EventTrigger = new EventTrigger();
            this.EventTrigger.SerialNumber = serialNumber;
            this.EventTrigger.Event = EventType.SelectionModeEvent;
            this.EventTrigger.StartTime = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            return this.EventTrigger;
        }

        public Chiller AddChiller(int chillerNumber)
        {
            if (chillerField == null) this.Chiller = new Chiller[0];
            System.Array.Resize(ref chillerField, chillerField.Length + 1);
            var c = new Chiller();
            c.ChillerNumber = chillerNumber.ToString();
            this.Chiller[this.Chiller.Length - 1] = c;
            return c;
        }

        public Chiller FindChiller(System.Predicate<Chiller> test)
        {
            if (this.Chiller != null)
            {
                for (int idx = 0; idx < this.Chiller.Length; idx++)
                {
                    if (test(this.Chiller[idx]))
                    {
                        return this.Chiller[idx];
                    }
                }
            }
            return null;
        }

        public Compressor FindCompressor(string serialNumber)
        {
            Chiller ignoreChiller;
            return FindCompressor(serialNumber, out ignoreChiller);
        }

        public Compressor FindCompressor(string serialNumber, out Chiller chiller)
        {
            return FindCompressor(s => s.SerialNumber == serialNumber, out chiller);
        }

        public Compressor FindCompressor(System.Predicate<Compressor> test, out Chiller chiller)
        {
            Compressor compressor = null;
            chiller = this.FindChiller(c =>
            {
                compressor = c.FindCompressor(test);
                return compressor != null;
            });
            return compressor;
        }


        /// <remarks/>
        public SourceApplication SourceApplication {
            get {
                return this.sourceApplicationField;
            }
            set {
                this.sourceApplicationField = value;
            }
        }
        
        /// <remarks/>
        public SiteInformation SiteInformation {
            get {
                return this.siteInformationField;
            }
            set {
                this.siteInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Chiller")]
        public Chiller[] Chiller {
            get {
                return this.chillerField;
            }
            set {
                this.chillerField = value;
            }
        }
        
        /// <remarks/>
        public EventSampling EventSampling {
            get {
                return this.eventSamplingField;
            }
            set {
                this.eventSamplingField = value;
            }
        }
        
        /// <remarks/>
        public EventTrigger EventTrigger {
            get {
                return this.eventTriggerField;
            }
            set {
                this.eventTriggerField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
