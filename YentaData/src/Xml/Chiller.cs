/*
 * Holds one chiller's number and its compressors for XML serialization, and lets callers append a
 * compressor or find one by a test.
 */
namespace YentaData.Xml {
    using System.Xml.Serialization;

    /// <summary>
    /// One chiller of the recording and the compressors recorded in it.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    public class Chiller {

        [XmlAttributeAttribute(DataType="integer")]
        public string ChillerNumber { get; set; }

        [XmlElementAttribute("Compressor")]
        public Compressor[] Compressor { get; set; }

        public Compressor AddCompressor(int compressorNumber, string serialNumber)
        {
            // A chiller with no compressors yet has a null array; it is treated as empty, so the
            // first add gives a one-element array.
            Compressor[] compressors = this.Compressor ?? new Compressor[0];
            System.Array.Resize(ref compressors, compressors.Length + 1);
            var c = new Compressor();
            c.CompressorNumberInChiller = compressorNumber.ToString();
            c.SerialNumber = serialNumber;
            compressors[compressors.Length - 1] = c;
            this.Compressor = compressors;
            return c;
        }

        public Compressor FindCompressor(System.Predicate<Compressor> test)
        {
            // Null when no compressor was ever added or when none matches the test.
            return (this.Compressor == null) ? null : System.Array.Find(this.Compressor, test);
        }
    }
}
