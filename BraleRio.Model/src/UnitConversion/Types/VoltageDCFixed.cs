namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A DC voltage: the register times Scale, or times the VariableScale register when one is mapped.
	/// </summary>
	public class VoltageDCFixed : CompressorFixed
	{
	}
}
