using System;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// A two-register variable: the Mode register picks how the Variable register is read.
	/// </summary>
	public class AnalogProcessVariable : CompressorVariable<float>
	{
		#region Declare

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Mode { get; set; }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Variable { get; set; }

		/// <summary>
		/// Reports the Mode address, which means Mode must be mapped before Address is read.
		/// </summary>
		public override ushort Address { get { return this.Mode.Address; } }

		protected override Register ValueRegister { get { return this.Variable; } }

		public override string AddressString
		{
			get { return String.Format("0x{0:X4}/0x{1:X4}", this.Address, this.Variable.Address); }
		}

		public override object Value
		{
			get
			{
				// This is an extreme measure, but ensure that both registers in the pair are removed before trying to compute the value
				// This will ensure that the tuple is valid.  Worst case scenario, the register is populated between the copy and here.
				this.Mode.hasValue = false;
				this.Variable.hasValue = false;

				float value = this.Calculate_Un_Shifted_Value(this.Mode.Value, this.Variable.Value);
				this.rawValue = value;
				return value;
			}
			set
			{
				// Inputs that are not floats are dropped without any error.
				if (value is float)
				{
					// Metric input is written unscaled, which skips both WriteAbsolute and Scale.
					if (true == this.InputIsMetric)
					{
						this.Register_Value = value;
						return;
					}

					if (true == this.WriteAbsolute)
					{
						// The value is the direct register value, don't scale.
						this.Register_Value = value;
					}
					else
					{
						float fValue = (float)value;
						// A zero scale writes the value unchanged instead of dividing by zero; for
						// example, 50 with scale 0.1 writes 500.
						if (this.Scale != 0f)
							fValue = fValue / this.Scale;

						this.Register_Value = fValue;
					}
				}
			}
		}

		#endregion
		#region Parameters

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool InputIsMetric { get; set; }

		/// <summary>
		/// If this value is true. the value written to the register is not scaled; this is seldom the case, but when it is true, write the provided value without scaling.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool WriteAbsolute { get; set; }

		#endregion
	}
}
