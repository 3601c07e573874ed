namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A current: the register times Scale, or times the VariableScale register when one is mapped.
	/// </summary>
	public class CurrentFixed : CompressorFixed
	{
	}
}
