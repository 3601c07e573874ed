namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A current: the register times Scale.
	/// </summary>
	public class Current : CompressorVariable<float>
	{
	}
}
