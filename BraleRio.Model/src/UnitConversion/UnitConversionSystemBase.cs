using System;

namespace BraleRio.Model.UnitConversion
{
	/// <summary>
	/// Base of the unit systems; holds the word conversions the variable types share.
	/// </summary>
	public abstract class UnitConversionSystemBase
	{
		public delegate string StringDelegate(object value);

		public delegate object ValueDelegate(object value);

		/// <summary>
		/// A DAC word is a signed 16-bit count.
		/// </summary>
		public static float ConvertToFloat_DAC(ushort value)
		{
			return (short)value;
		}

		public static short ConvertToShort(ushort value)
		{
			return unchecked((short)value);
		}

		/// <summary>
		/// Gives the number of the lowest set bit, so 0x0004 gives 2; 0 gives 0.
		/// </summary>
		public static int GetValueFromBit(int value)
		{
			int bit = 0;
			while (value != 0 && (value & 1) == 0)
			{
				value >>= 1;
				bit++;
			}
			return bit;
		}
	}

	public static class MathB
	{
		public static int Unsigned2Signed(int value)
		{
			return unchecked((short)value);
		}

		/// <summary>
		/// Joins a low and a high register word into one number.
		/// </summary>
		public static int sumRegisters(int lower, int upper)
		{
			return (upper << 16) + (lower & 0xFFFF);
		}
	}
}
