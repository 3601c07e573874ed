namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A rotational speed: the register times Scale.
	/// </summary>
	public class SpeedRotational : CompressorVariable<float>
	{
	}
}
