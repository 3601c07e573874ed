/*
 * Formats the current Source register value with the inherited ValueToString, passing it as the
 * value and as a one-element array.
 */
using BraleRio.Model.Xml;
using Logging;

namespace BraleRio.Model.UnitConversion.Types
{
    public class VersionSpecificStatusReadout : VersionSpecificIndexedMode
    {
        public override string ToString()
        {
            return ValueToString(
                Source.Value,
                new ushort[] { Source.Value }
            );
        }
    }
}
