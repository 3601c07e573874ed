namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A DC voltage: the register times Scale.
	/// </summary>
	public class VoltageDC : CompressorVariable<float>
	{
	}
}
