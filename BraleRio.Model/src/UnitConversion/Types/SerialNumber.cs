/*
 * Joins up to four registers into one serial-number text and splits such text back into them.
 * Parts lists the mapped registers in the order Part1 to Part4 and skips unmapped ones, and
 * reading and writing both use that compacted order. Major, Mid and Minor are other names for the
 * first three. Address and restriction levels come from the main register.
 */
using System;
using System.Linq;

namespace BraleRio.Model.UnitConversion.Types
{
	public class SerialNumber : CompressorVariableBase
	{
		private string format;

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public string Format
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Part1
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Part2
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Part3
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Part4
		{
			get;
			set;
		}

		public override ushort Address
		{
			get { return this.MainAddress; }
		}

		/// <summary>
		/// The three-part serial number names its registers Major, Mid and Minor; they are Part1 to
		/// Part3.
		/// </summary>
		public Register Major { get { return this.Part1; } set { this.Part1 = value; } }

		public Register Mid { get { return this.Part2; } set { this.Part2 = value; } }

		public Register Minor { get { return this.Part3; } set { this.Part3 = value; } }

		/// <summary>
		/// Unmapped parts leave no gap: with Part2 unmapped, Part3 becomes the second word and
		/// takes format argument {1}.
		/// </summary>
		private Register[] Parts { get { return new[] { this.Part1, this.Part2, this.Part3, this.Part4 }.Where(p => null != p).ToArray(); } }

		public override string AddressString
		{
			// For example, registers at 0x0010 and 0x0011 give "0x0010/0x0011".
			get { return String.Join("/", this.Parts.Select(p => String.Format("0x{0:X4}", p.Address))); }
		}

		public override RestrictionLevel ReadRestrictionLevel
		{
			get { return this.MainReadRestrictionLevel; }
		}

		public override RestrictionLevel WriteRestrictionLevel
		{
			get { return this.MainWriteRestrictionLevel; }
		}

		/// <summary>
		/// The parts joined by Format, or by "-" when no Format is set; writing takes the same
		/// "-"-separated text.
		/// </summary>
		public override object Value
		{
			get
			{
				object[] parts = this.Parts.Select(p => (object)p.Value).ToArray();
				// Format is a composite format over the part words; without it, words 12 and 345
				// give "12-345".
				return null == this.Format ? String.Join("-", parts) : String.Format(this.Format, parts);
			}
			set
			{
				Register[] parts = this.Parts;
				// Writing always splits on "-", whatever Format is. Extra words are ignored, and
				// parts with no word keep their value. A word that is not a ushort number throws
				// from UInt16.Parse after earlier parts are already stored, and before any update
				// is reported.
				string[] words = Convert.ToString(value).Split('-');
				for (int i = 0; i < parts.Length && i < words.Length; i++)
					parts[i].Value = UInt16.Parse(words[i].Trim());
				// Every part is reported, including parts whose word did not change.
				this.OnUserRegisterUpdate(parts);
			}
		}
	}
}
