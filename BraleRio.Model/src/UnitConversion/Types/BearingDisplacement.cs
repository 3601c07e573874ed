/*
 * Compressor float variable whose Scale is set to 1000000 on construction.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class BearingDisplacement : CompressorVariable<float>
    {
        public BearingDisplacement()
            : base()
        {
            Scale = 1000000;
        }
    }
}
