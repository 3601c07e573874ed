namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// An index word, such as the event log index.
	/// </summary>
	public class Index : CompressorUShort
	{
	}
}
