/*
 * Declares a string-in, string-out command contract; params also permits zero arguments.
 */
namespace BraleRio.Model.UnitConversion
{
    public interface IFormattableCompressorVariable
    {
        string ExecuteCommand(params string[] values);
    }
}
