/*
 * Ushort operation modes built as bit patterns: Calibrate is Drive | Levitate, or 3, and Measure
 * equals Enable | Output, or 48.
 */
namespace BraleRio.Compressors.Constants
{
    public enum OperationMode : ushort
    {
        Standby     = 0,
        Levitate    = 0b00000001,
        Drive       = 0b00000010,
        Calibrate   = 0b00000010 | Levitate,
        Enable      = 0b00010000,
        Output      = 0b00100000,
        Measure     = 0b00110000 | Enable
    }
}
