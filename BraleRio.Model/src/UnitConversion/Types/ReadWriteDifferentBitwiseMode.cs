/*
 * Bitwise mode whose setter turns a bit value into an index, shifts it into the masked field and
 * copies it to WriteValue when the register reads and writes differently.
 */
using System;
using System.Collections.Generic;
namespace BraleRio.Model.UnitConversion.Types
{
	public class ReadWriteDifferentBitwiseMode : BitwiseMode
	{
		public override List<ModeStringValue> ModeStringValues
		{
			get
			{
				return GetModeStringValues(-1);
			}
		}

		public override object Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// Bits outside Mask carry into the written value only when RetainUnmaskedValues is
				// set; otherwise they start at zero.
				ushort newValue = (ushort)(RetainUnmaskedValues ? (Source.Value & ~Mask) : 0);
				int bitIndex = Convert.ToInt16(UnitConversionSystemBase.GetValueFromBit(Convert.ToInt32(value))) + IndexOffset;
				Source.Editing = true;
				// Scale, cut to 0-31, is the shift count that puts the index into the masked
				// field.
				newValue |= (ushort)(Convert.ToUInt16(bitIndex) << ((int)Scale & 0x1F) & Mask);
				if (Source.ReadWriteDifferent)
				{
					Source.WriteValue = newValue;
				}
				// Source.Value always keeps its own unmasked bits; only the masked field changes.
				Source.Value = (ushort)((Source.Value & ~Mask) | (newValue & Mask));
				this.OnUserRegisterUpdate(Source);
			}
		}

		public override string ToString()
		{
			// Position is 0 when Value equals ushort.MaxValue, otherwise Value plus 1.
			object position = (ushort)(((!ushort.MaxValue.Equals(Value)) ? 0 : 1) != 0 ? 0 : (Convert.ToInt32(Value) + 1));
			ushort[] content = new ushort[1]
			{
				Source.Value
			};
			return ValueToString(position, content);
		}

		/// <summary>
		/// ToString passes the position of the mode in Modes, not a set of bits.
		/// </summary>
		protected override string ValueToString(object value, ushort[] content)
		{
			List<ModeStringValue> mode = GetModeStringValues(Convert.ToInt32(value));
			return mode.Count > 0 ? mode[0].Text : Convert.ToString(value);
		}
	}
}
