/*
 * A compressor voltage type that adds nothing to CompressorUShort's behaviour.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class DORRIVIOCompressorVoltage : CompressorUShort
    {
        public DORRIVIOCompressorVoltage()
        {
        }
    }
}
