/*
 * Holds twenty registers, C1 to C20, and only C1 carries the register attribute. Address, the
 * restriction levels and Value are plain auto-properties. Value therefore holds whatever was last
 * assigned and is not built from the registers. Address and the levels keep their default values.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class VLTModel : CompressorVariableBase
    {
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register C1
		{
			get;
			set;
		}

		/// <summary>
		/// C2 to C20 carry no attribute, yet MappedRegisters still finds them because it selects
		/// public properties by type alone. Raw reads and writes and Editing therefore cover every
		/// non-null C register.
		/// </summary>
		public Register C2
		{
			get;
			set;
		}

		public Register C3
		{
			get;
			set;
		}

		public Register C4
		{
			get;
			set;
		}

		public Register C5
		{
			get;
			set;
		}

		public Register C6
		{
			get;
			set;
		}

		public Register C7
		{
			get;
			set;
		}

		public Register C8
		{
			get;
			set;
		}

		public Register C9
		{
			get;
			set;
		}

		public Register C10
		{
			get;
			set;
		}

		public Register C11
		{
			get;
			set;
		}

		public Register C12
		{
			get;
			set;
		}

		public Register C13
		{
			get;
			set;
		}

		public Register C14
		{
			get;
			set;
		}

		public Register C15
		{
			get;
			set;
		}

		public Register C16
		{
			get;
			set;
		}

		public Register C17
		{
			get;
			set;
		}

		public Register C18
		{
			get;
			set;
		}

		public Register C19
		{
			get;
			set;
		}

		public Register C20
		{
			get;
			set;
		}

		public override RestrictionLevel ReadRestrictionLevel
		{
			get;
		}

		public override RestrictionLevel WriteRestrictionLevel
		{
			get;
		}

		public override ushort Address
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
