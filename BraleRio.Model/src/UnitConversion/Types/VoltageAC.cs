namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// An AC voltage: the register times Scale.
	/// </summary>
	public class VoltageAC : CompressorVariable<float>
	{
	}
}
