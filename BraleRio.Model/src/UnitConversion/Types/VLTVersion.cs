/*
 * Holds MajorVersion and MinorVersion registers. Address, AddressString, the restriction levels
 * and Value are auto-properties, so Value keeps what was last assigned rather than being built
 * from the two registers.
 */
namespace BraleRio.Model.UnitConversion.Types
{
	public class VLTVersion : CompressorVariableBase
	{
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

		public override ushort Address
		{
			get;
		}

		public override string AddressString
		{
			get;
		}

		public override RestrictionLevel ReadRestrictionLevel
		{
			get;
		}

		public override RestrictionLevel WriteRestrictionLevel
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
