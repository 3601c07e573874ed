namespace BraleRio.Model.UnitConversion.Types
{
    public class Percentage : CompressorVariable<float>
    {
        public Percentage()
            : base()
        {
            // The register holds hundredths of a percent, so Scale is set to 0.01.
            Scale = 0.01f;
        }
    }
}
