/*
 * Shows a version as "major.minor.revision" text. When the packed Version word is mapped it is
 * split into major and minor; otherwise MajorVersion and MinorVersion are read. Revision is needed
 * in both cases. RevisionDate and RevisionTime take no part in the text. Address and restriction
 * levels come from the main register, and assigning Value changes nothing.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{
	public class DORRIVIOVersion : CompressorVariableBase
	{
		protected const string FORMAT_ADDRESS_INFO = "{0}; {1}";
		protected const string FORMAT_VERSION = "{0}.{1}.{2}";

		/// <summary>
		/// One word holding the major number in the high byte and the minor number in the low byte,
		/// used in place of MajorVersion and MinorVersion when it is mapped.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Version
		{
			get;
			set;
		}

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

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Revision
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register RevisionDate
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register RevisionTime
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
			// Gives the main address and the Revision address, with 0 in place of the latter when
			// Revision is not mapped.
			get { return String.Format(FORMAT_ADDRESS_INFO, this.Address, null == this.Revision ? 0 : this.Revision.Address); }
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
			get
			{
				// The high byte is the major and the low byte the minor: word 0x0203 with Revision
				// 5 gives "2.3.5".
				if (null != this.Version)
					return String.Format(FORMAT_VERSION, this.Version.Value >> 8, this.Version.Value & 0xFF, this.Revision.Value);
				return String.Format(FORMAT_VERSION, this.MajorVersion.Value, this.MinorVersion.Value, this.Revision.Value);
			}
			set
			{
			}
		}
	}
}
