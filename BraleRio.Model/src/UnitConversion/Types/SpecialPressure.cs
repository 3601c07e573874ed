/*
 * Adds nothing to Pressure, so it reads, writes and carries flags as Pressure.
 */
namespace BraleRio.Model.UnitConversion.Types
{
	public class SpecialPressure : Pressure
	{
	}
}
