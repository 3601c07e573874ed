/*
 * A float variable with three flag parameters, InputIsAbsolute, InputIsMetric and
 * OutputIsAbsolute; Value is inherited: the Source word times Scale.
 */
namespace BraleRio.Model.UnitConversion.Types
{
	public class Temperature : CompressorVariable<float>
	{
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool InputIsAbsolute
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool InputIsMetric
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool OutputIsAbsolute
		{
			get;
			set;
		}
	}
}
