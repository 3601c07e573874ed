using System.Collections;
using System.Xml.Serialization;

namespace Communication.Modbus
{
   /// <summary>
   /// Derives from the untyped ArrayList, so the indexer below casts and throws
   /// InvalidCastException for an item that is not a ModbusClient.
   /// </summary>
   [XmlRoot]
   public class ModbusClientCollection : ArrayList
   {
       [XmlArray]
      public new ModbusClient this[int index]
      {
         // The new indexer hides the base one; code holding the object as ArrayList gets plain
         // objects back.
         get { return (ModbusClient)base[index]; }
         set { base[index] = value; }
      }
   }
}
