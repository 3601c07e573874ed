 using System.Xml.Serialization;
 using System.IO.Ports;
 
 namespace Communication.Modbus
{
    /// <summary>
    /// Represents a connection to a Modbus client.
    /// </summary>
   [XmlRoot]
   public class ModbusClient
   {
      #region Class Variables
      /// <summary>
      /// Header(7) + data; no FrameStart or FrameEnd for address translater
      /// </summary>
      public const int DATA_SIZE = 7;
      /// <summary>
      /// Holds a resource key rather than a format string; no member uses it.
      /// </summary>
      protected const string FORMAT_TOSTRING = "ModbusClient_ToStringFormat";
      #endregion

      #region Constants
      /// <summary>
      /// Default serial port name
      /// </summary>
      public const string DEFAULT_PORTNAME = "";

      /// <summary>
      /// Default serial port baud rate.
      /// </summary>
      public const int DEFAULT_BAUDRATE = 38400;
      /// <summary>
      /// Default serial port data bits. Data bus is 8 bits = 1 byte
      /// </summary>
      public const byte DEFAULT_DATABITS = 8;
      /// <summary>
      /// Default number of Stop Bits. Defines when to send the paket is over. 
      /// </summary>
      public const StopBits DEFAULT_STOPBITS = StopBits.One;
      /// <summary>
      /// Default method to detect an error. 
      /// </summary>
      public const Parity DEFAULT_PARITY = Parity.None; // 8N1
      /// <summary>
      /// Slave Address used to broadcast to all possible slaves.
      /// </summary>
      /// <remarks>See MODBUS Modbus_over_serial_line_specification_and_implementation_guide_v1_02.pdf
      /// Page 12-14</remarks>
      public const byte SLAVEADDRESS_BROADCAST = 0;
      /// <summary>
      /// Slave Address used to broadcast to no slave.
      /// </summary>
      public const byte SLAVEADDRESS_NONE = 0xFF;

      /// <summary>
      /// Scaling factor to get baud rate being used.
      /// </summary>
      public const ushort SCALINGFACTOR_BAUDRATE = 16;

      #endregion

      #region Private and Protected Members
      /// <summary>
      /// Every setting starts from its default, so a client read from XML without an attribute
      /// keeps that default.
      /// </summary>
      private int m_baudRate = DEFAULT_BAUDRATE;
      private string m_serialPort = DEFAULT_PORTNAME;
      /// <summary>
      /// Starts at the no-slave address 0xFF rather than broadcast 0, so an unset client never
      /// addresses every device.
      /// </summary>
      private byte m_slaveAddress = SLAVEADDRESS_NONE;
      private Parity m_parity = DEFAULT_PARITY;
      private StopBits m_stopBits = DEFAULT_STOPBITS;
      private byte m_dataBits = DEFAULT_DATABITS;
      #endregion

      #region Properties

      /// <summary>
      /// Gets or sets the client's BaudRate.
      /// </summary>
      [XmlAttribute]
      public int BaudRate
      {
         // Holds the value only; nothing is checked or sent to a port here.
         get
         {
            return m_baudRate;
         }
         set
         {
            m_baudRate = value;
         }
      }
      /// <summary>
      /// Gets or sets the serial port name.
      /// </summary>
      /// <remarks>See <see cref="SerialPort.GetPortNames"/> for
      /// retrieving a complete list of port names from this system.
      /// </remarks>
      /// <example>COM1, COM2, or COM3 on Windows</example>
      [XmlAttribute]
      public string SerialPort
      {
         // An empty name is the default; a connection opening with it would have no port to name.
         get
         {
            return m_serialPort;
         }
         set
         {
            m_serialPort = value;
         }
      }

      /// <summary>
      /// Gets or sets the client's address.
      /// </summary>
      [XmlAttribute]
      public byte SlaveAddress
      {
         // No range check is made, so 0 (broadcast) and 0xFF (none) are both accepted.
         get
         {
            return m_slaveAddress;
         }
         set
         {
            m_slaveAddress = value;
         }
      }

      /// <summary>
      /// Gets or sets the connection's parity settings.
      /// </summary>
      /// <remarks>Default is <see cref="Parity.None"/> (N, 8, 1)</remarks>
      [XmlAttribute]
      public Parity Parity
      {
         // Serialized by enum name as an XML attribute, so renaming a Parity member breaks saved
         // files.
         get
         {
            return m_parity;
         }
         set
         {
            m_parity = value;
         }
      }

      /// <summary>
      /// Gets or sets the connection's stop bits settings.
      /// </summary>
      /// <remarks>
      /// Default is <see cref="StopBits.One"/>, though you may change to
      /// <see cref="StopBits.Two"/> for Parity equal to <see cref="Parity.None"/>
      /// (N, 8, 2), <see cref="Parity.Even"/> (E, 8, 1), and <see cref="Parity.Odd"/> (O, 8, 1).</remarks>
      [XmlAttribute]
      public StopBits StopBits
      {
         // Any StopBits value is accepted here; the port checks it only when it is applied.
         get
         {
            return m_stopBits;
         }
         set
         {
            m_stopBits = value;
         }
      }

      /// <summary>
      /// Gets or sets the the client's data bits.
      /// </summary>
      [XmlAttribute]
      public byte DataBits
      {
         // Kept as a byte and widened to int only by the serial connection.
         get
         {
            return m_dataBits;
         }
         set
         {
            m_dataBits = value;
         }
      }
      #endregion
   }
}
