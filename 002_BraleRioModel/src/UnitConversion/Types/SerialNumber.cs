namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Built from four registers, Part1 to Part4, joined into one text according to Format.
	/// </summary>
	public class SerialNumber : CompressorVariableBase
	{
		private string format;

		/// <summary>
		/// Set from configuration; it decides how the four parts appear in the text.
		/// </summary>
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
