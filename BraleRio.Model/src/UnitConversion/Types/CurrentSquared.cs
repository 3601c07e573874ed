namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A squared current: the register times Scale, or times the VariableScale register.
	/// </summary>
	public class CurrentSquared : CompressorVariable<float>
	{
	}
}
