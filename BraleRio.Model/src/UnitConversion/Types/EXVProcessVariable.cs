namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A three-register variable in which Mode and Units select how Variable is read.
	/// </summary>
	public class EXVProcessVariable : CompressorVariable<float>
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Mode { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Units { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Variable { get; set; }

		public override ushort Address { get { return this.Mode.Address; } }

		protected override Register ValueRegister { get { return this.Variable; } }

		public override string AddressString
		{
			get { return $"0x{this.Address:X4}/0x{this.Variable.Address:X4}"; }
		}

		public override object Value
		{
			get
			{
				// This is an extreme measure, but ensure that both registers in the pair are removed before trying to compute the value
				// This will ensure that the tuple is valid.  Worst case scenario, the register is populated between the copy and here.
				this.Mode.hasValue = false;
				this.Units.hasValue = false;
				this.Variable.hasValue = false;

				float value = this.Calculate_Value(this.Mode.Value, this.Units.Value, this.Variable.Value);
				return value;
			}
			set
			{
				if (value is float val)
				{
					this.Register_Value = val;
				}
			}
		}
		#endregion
	}
}
