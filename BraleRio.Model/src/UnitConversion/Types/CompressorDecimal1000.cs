namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A decimal shown with three places.
	/// </summary>
	public class CompressorDecimal1000 : CompressorDecimal
	{
	}
}
