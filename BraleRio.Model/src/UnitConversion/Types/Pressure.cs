/*
 * A float variable with InputIsMetric and WriteAbsolute flag parameters; Value is inherited: the
 * Source word times Scale.
 */
namespace BraleRio.Model.UnitConversion.Types
{
    public class Pressure : CompressorVariable<float>
    {
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool InputIsMetric
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool WriteAbsolute
		{
			get;
			set;
		}
    }
}
