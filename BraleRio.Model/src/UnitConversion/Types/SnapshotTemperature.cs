/*
 * Adds a Units register to CompressorFixed. Its stored float Value hides the register-based Value
 * when accessed through this type.
 */
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	public class SnapshotTemperature : CompressorFixed
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Units { get; set; }

		public virtual float Value { get; set; }

		#endregion
	}
}
