/*
 * Adds no members to CompressorDecimal1000, so it behaves as that type.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class TransferFunctionParameter : CompressorDecimal1000
    {
    }
}
