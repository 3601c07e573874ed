namespace YentaData
{
    /// <summary>
    /// The stages a compression (Start, Progress, End, Error) or an extraction (ExtractStart,
    /// ExtractProgress, ExtractStop, Canceled) reports through its event arguments.
    /// </summary>
    public enum YentaDataStreamEventType
    {
        YentaDataStreamStart,
        YentaDataStreamProgress,
        YentaDataStreamEnd,
        YentaDataStreamError,
        YentaDataStreamExtractStart,
        YentaDataStreamExtractProgress,
        YentaDataStreamExtractStop,
        YentaDataStreamCanceled
    }

    public delegate void YentaCompressionHandler(YentaCompressionEventArgs args);

    public delegate void YentaDecompressionHandler(YentaDecompressionEventArgs args);
}
