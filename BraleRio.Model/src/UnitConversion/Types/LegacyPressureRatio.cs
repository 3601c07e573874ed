/*
 * Declares the six registers a pressure-ratio float variable is built from. Only AddressString is
 * overridden here. Value and Address come unchanged from CompressorVariable<float>.
 */
namespace BraleRio.Model.UnitConversion.Types
{
	public class LegacyPressureRatio : CompressorVariable<float>
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register DirectReadout { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register EXV1ControlMode { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register EXV2ControlMode { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register DischargePressure { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register SparePressure { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register SuctionPressure { get; set; }

		public override string AddressString
		{
			get
			{
				// Every one of the six registers must be assigned, since each address is read.
				// Addresses are printed as four hex digits in declaration order, for example 40001
				// as 0x9C41.
				return $"0x{this.DirectReadout.Address:X4}" +
					$"/0x{this.EXV1ControlMode.Address:X4}" +
					$"/0x{this.EXV2ControlMode.Address:X4}" +
					$"/0x{this.DischargePressure.Address:X4}" +
					$"/0x{this.SparePressure.Address:X4}" +
					$"/0x{this.SuctionPressure.Address:X4}";
			}
		}
		#endregion
	}
}
