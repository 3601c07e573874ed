using System;
using System.Collections.Generic;
using System.Linq;
namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Replaces both ModeStringValues and Value from IndexedMode, so mode lookup and value handling
	/// are both redefined here.
	/// </summary>
	public class BitwiseMode : IndexedMode
	{
		/// <summary>
		/// The modes of the set bits: bit n takes Modes[n + 1]; with no bit set it is Modes[0].
		/// </summary>
		public override List<ModeStringValue> ModeStringValues
		{
			get { return this.GetBitModes(Convert.ToInt32(this.Value)); }
		}

		private List<ModeStringValue> GetBitModes(int bits)
		{
			if (0 == bits)
				return this.GetModeStringValues(0);
			List<ModeStringValue> result = new List<ModeStringValue>();
			for (int bit = 0; bit < 16; bit++)
			{
				if (0 != (bits & (1 << bit)))
					result.AddRange(this.GetModeStringValues(bit + 1));
			}
			return result;
		}

		public override object Value
		{
			get { return base.Value; }
			set { base.Value = value; }
		}

		/// <summary>
		/// The texts of the set bits joined with ", ".
		/// </summary>
		protected override string ValueToString(object value, ushort[] content)
		{
			return String.Join(", ", this.GetBitModes(Convert.ToInt32(value)).Select(m => m.Text));
		}
	}
}
