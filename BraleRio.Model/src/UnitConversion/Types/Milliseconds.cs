/*
 * Adds no members to CompressorUShort, so it reads and writes as that type does.
 */
namespace BraleRio.Model.UnitConversion.Types
{
	public class Milliseconds : CompressorUShort
	{
	}
}
