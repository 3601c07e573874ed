namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A status word: one mode name per set bit, Modes listing None first.
	/// </summary>
	public class StatusReadout : BitwiseMode
	{
	}
}
