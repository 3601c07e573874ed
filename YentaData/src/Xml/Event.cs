#pragma warning disable 1591


namespace YentaData.Xml {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
