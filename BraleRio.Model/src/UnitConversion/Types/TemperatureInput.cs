/*
 * A Temperature whose Value is a plain stored object, null until set, read from no register.
 */
namespace BraleRio.Model.UnitConversion.Types
{
	public class TemperatureInput : Temperature
	{
		public override object Value
		{
			get;
			set;
		}
	}
}
