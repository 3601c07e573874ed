namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A plain float variable: the register times Scale.
	/// </summary>
	public class CompressorDecimal : CompressorVariable<float>
	{
	}
}
