/*
 * Holds the sender file, serial number and event type for one data-stream event; each value can be
 * read and replaced after construction.
 */
namespace YentaData
{
  public class YentaDataStreamEventArgs
  {
    private YentaFile sender;
    private YentaDataStreamEventType eventType;
    private string serialNumber;

    public YentaFile Sender
    {
      get
      {
        return this.sender;
      }
      set
      {
        this.sender = value;
      }
    }

    public YentaDataStreamEventType EventType
    {
      get
      {
        return this.eventType;
      }
      set
      {
        this.eventType = value;
      }
    }

    public string SerialNumber
    {
      get
      {
        return this.serialNumber;
      }
      set
      {
        this.serialNumber = value;
      }
    }

    /// <summary>
    /// EventType is not set here, so it keeps its default value until a caller assigns it; null or
    /// empty arguments are stored unchecked.
    /// </summary>
    public YentaDataStreamEventArgs(YentaFile sender, string serialNumber)
    {
      this.Sender = sender;
      this.SerialNumber = serialNumber;
    }
  }
}
