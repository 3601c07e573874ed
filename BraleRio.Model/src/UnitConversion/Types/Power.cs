namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A power: the register times Scale.
	/// </summary>
	public class Power : CompressorVariable<float>
	{
	}
}
