/*
 * Adds no members and overrides nothing, so all behavior comes from CompressorVariable<float>.
 */
using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types {
    public class CompressorDecimalLong : CompressorVariable<float>
    {
    }
}
