/*
 * Keeps the value negated in the base register. The getter truncates the base value to 16 bits and
 * negates it. The setter stores the negation and throws for inputs outside Int16 range.
 */
using System;
using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types
{

    public class CompressorNegativeShort : CompressorVariable<Int32>
    {

        public override Object Value
        {
            get
            {
                Int32 _int = 0;
                Int16 _short = 0;
                Int32 _intReturn = 0;
                _int = (Int32)base.Value;
                // The cast keeps the low 16 bits, so a base value of 65535 becomes -1 and reads as
                // 1.
                _short = (Int16)_int;
                _intReturn = -_short;
                return _intReturn;
            }
            set
            {
                Int32 _int = (Int32)value;
                Boolean outOfRange = _int > Int16.MaxValue ? true : _int < Int16.MinValue ? true : false;
                if (!outOfRange)
                    base.Value = -_int;
                else
                    throw new Exception();
            }
        }
    }
}
