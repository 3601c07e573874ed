/*
 * Adds a protected three-placeholder format string to DORRIVIOVersion for subclasses.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class DORRIVIOVersionShort : DORRIVIOVersion
    {
        protected const string FORMAT_VERSION_LONG = "{0}.{1}.{2}";
    }
}
