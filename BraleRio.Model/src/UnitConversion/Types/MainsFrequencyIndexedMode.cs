/*
 * Converts a register holding 700 plus a multiple of 125 to its step index and back, e.g. raw 950
 * ↔ index 2.
 */
using System;
namespace BraleRio.Model.UnitConversion.Types
{
	public class MainsFrequencyIndexedMode : IndexedMode
	{
		public override object Value
		{
			get
			{
				ushort index = (ushort)((Source.Value - 700) / 125);
				return index;
			}
			set
			{
				ushort index = Convert.ToUInt16(value);
				ushort rawValue = (ushort)(index * 125 + 700);
				base.Value = rawValue;
			}
		}
	}
}
