using System;

namespace YentaData
{
  public class YentaDecompressionEventArgs : YentaDataStreamEventArgs
  {
    /// <summary>
    /// The quote that opens each cell of extracted frame data; the first cell that holds a time
    /// stamp gives the time reached.
    /// </summary>
    public const byte COMMENT = (byte) '"';

    /// <summary>
    /// Starts at 2 rather than 0 so Progress never divides by zero before BytesTotal is set.
    /// </summary>
    private long bytesTotal = 2L;
    private long bytesExtracted;
    private DateTime endTime;

    public long BytesExtracted
    {
      get
      {
        return this.bytesExtracted;
      }
      set
      {
        this.bytesExtracted = value;
      }
    }

    public long BytesTotal
    {
      get
      {
        return this.bytesTotal;
      }
      set
      {
        // Zero or negative totals fall back to 2, keeping the divisor positive.
        this.bytesTotal = value > 0L ? value : 2L;
      }
    }

    public int Progress
    {
      get
      {
        // Multiplies before dividing so integer division keeps precision, e.g. 150 of 600 bytes
        // gives 15000 / 600 = 25.
        return (int) (100L * this.BytesExtracted / this.BytesTotal);
      }
    }

    public DateTime EndTime
    {
      get
      {
        return this.endTime;
      }
      set
      {
        this.endTime = value;
      }
    }

    public YentaDecompressionEventArgs()
      : this(null, "")
    {
    }

    public YentaDecompressionEventArgs(YentaFile sender, string serialNumber)
      : base(sender, serialNumber)
    {
    }
  }
}
