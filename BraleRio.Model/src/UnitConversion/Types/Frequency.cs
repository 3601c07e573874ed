namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A frequency: the register times Scale.
	/// </summary>
	public class Frequency : CompressorVariable<float>
	{
	}
}
