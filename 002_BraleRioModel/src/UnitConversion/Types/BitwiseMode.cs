using System.Collections.Generic;
namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Replaces both ModeStringValues and Value from IndexedMode, so mode lookup and value handling
	/// are both redefined here.
	/// </summary>
	public class BitwiseMode : IndexedMode
	{
		public override List<ModeStringValue> ModeStringValues
		{
			get;
		}

		public override object Value
		{
			get;
			set;
		}
	}
}
