namespace YentaData.Xml {
    using System;
    using System.Globalization;
    using System.Xml.Serialization;

    public enum EventType {
        SelectionModeEvent,
    }

    public enum HorizonType {
    }

    /// <summary>
    /// The sampling events of a recording; no member of it is read or written yet.
    /// </summary>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public class EventSampling {
    }

    /// <summary>
    /// The event that started a recording: the compressor it is for and its start, time stamp and
    /// end, each as local time in yyyyMMddHHmmssfff form.
    /// </summary>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public class EventTrigger {

        public const string FORMAT_TIMESTAMP = "yyyyMMddHHmmssfff";

        [XmlAttributeAttribute()]
        public string SerialNumber { get; set; }

        [XmlAttributeAttribute()]
        public EventType Event { get; set; }

        [XmlAttributeAttribute()]
        public string StartTime { get; set; }

        [XmlAttributeAttribute()]
        public string TimeStamp { get; set; }

        [XmlAttributeAttribute()]
        public string EndTime { get; set; }

        /// <summary>
        /// The start time, or <paramref name="defaultTime"/> when none is stored.
        /// </summary>
        public DateTime GetStartTime(DateTime defaultTime)
        {
            return ParseTime(StartTime, defaultTime);
        }

        /// <summary>
        /// The end time, or <paramref name="defaultTime"/> while the recording has none.
        /// </summary>
        public DateTime GetEndTime(DateTime defaultTime)
        {
            return ParseTime(EndTime, defaultTime);
        }

        static DateTime ParseTime(string value, DateTime defaultTime)
        {
            DateTime result;
            return DateTime.TryParseExact(value, FORMAT_TIMESTAMP, CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? result : defaultTime;
        }
    }
}
