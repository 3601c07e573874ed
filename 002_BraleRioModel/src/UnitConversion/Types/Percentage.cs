namespace BraleRio.Model.UnitConversion.Types
{
    public class Percentage : CompressorVariable<float>
    {
        public Percentage()
            : base()
        {
            // Scale is set to 100 for this percentage.
            Scale = 100;
        }
    }
}
