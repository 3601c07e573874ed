namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Overrides Value from SpeedRotational; the getter and setter bodies decide how the signed
	/// reading is handled.
	/// </summary>
	public class SpeedRotationalSigned : SpeedRotational
	{
		/// <summary>
		/// The Source word read as a signed 16-bit number times Scale; writing stores a negative
		/// speed as its two's complement.
		/// </summary>
		public override object Value
		{
			get { return (null == this.Source || !this.Source.hasValue) ? 0f : unchecked((short)this.Source.Value) * this.Scale; }
			set { base.Value = value; }
		}
	}
}
