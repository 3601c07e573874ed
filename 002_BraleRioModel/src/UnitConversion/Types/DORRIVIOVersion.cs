namespace BraleRio.Model.UnitConversion.Types
{
	public class DORRIVIOVersion : CompressorVariableBase
	{
		/// <summary>
		/// Joins two address parts with a semicolon, for example "100; 101".
		/// </summary>
		protected const string FORMAT_ADDRESS_INFO = "{0}; {1}";
		/// <summary>
		/// Three dotted parts, for example 2, 5 and 7 give "2.5.7".
		/// </summary>
		protected const string FORMAT_VERSION = "{0}.{1}.{2}";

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

		/// <summary>
		/// RevisionDate and RevisionTime are extra registers that FORMAT_VERSION, with its three
		/// placeholders, has no slot for.
		/// </summary>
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
