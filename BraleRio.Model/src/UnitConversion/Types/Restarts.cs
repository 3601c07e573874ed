/*
 * Restart count handled entirely by the inherited CompressorUShort conversion.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class Restarts : CompressorUShort
    {

    }
}
