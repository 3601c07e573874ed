
namespace BraleRio.Model.UnitConversion.Types
{
    /// <summary>
    /// Resistance value handled entirely by the inherited CompressorFixed conversion.
    /// </summary>
    public class Resistance : CompressorFixed
    {
    }
}
