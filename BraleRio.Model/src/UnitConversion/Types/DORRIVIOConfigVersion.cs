/*
 * Shows a configuration version as text built from two registers: major 3 and minor 7 give "3-07",
 * the minor number padded to two digits. Address and restriction levels come from the main
 * register the model sets, and assigning Value changes nothing.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{
	public class DORRIVIOConfigVersion : CompressorVariableBase
	{
		protected const string FORMAT_ADDRESS_INFO = "{0}; {1}";
		protected const string FORMAT_VERSION = "{0}-{1:00}";

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register MajorVersion
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register MinorVersion
		{
			get;
			set;
		}

		/// <summary>
		/// Revision is not part of the text, but as a public Register property it is among the
		/// mapped registers that raw reads and writes cover.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Revision
		{
			get;
			set;
		}

		public override ushort Address
		{
			get { return this.MainAddress; }
		}

		public override string AddressString
		{
			// Both MajorVersion and MinorVersion must be mapped; the text is their two addresses
			// as "a; b".
			get { return String.Format(FORMAT_ADDRESS_INFO, this.MajorVersion.Address, this.MinorVersion.Address); }
		}

		public override RestrictionLevel ReadRestrictionLevel
		{
			get { return this.MainReadRestrictionLevel; }
		}

		public override RestrictionLevel WriteRestrictionLevel
		{
			get { return this.MainWriteRestrictionLevel; }
		}

		public override object Value
		{
			get { return String.Format(FORMAT_VERSION, this.MajorVersion.Value, this.MinorVersion.Value); }
			set
			{
			}
		}
	}
}
