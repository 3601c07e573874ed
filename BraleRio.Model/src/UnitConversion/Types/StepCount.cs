namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A count of valve steps.
	/// </summary>
	public class StepCount : CompressorUShort
	{
	}
}
