namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Overrides Value from SpeedRotational; the getter and setter bodies decide how the signed
	/// reading is handled.
	/// </summary>
	public class SpeedRotationalSigned : SpeedRotational
	{
		public override object Value
		{
			get;
			set;
		}
	}
}
