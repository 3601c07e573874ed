using System;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Back EMF computed from ActualSpeed and the EMF coefficient.
	/// </summary>
	public class BackEMF : CompressorVariableBase, IFormattableCompressorVariable
	{
		#region Data

		private float scale;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Scale)]
		public float Scale { get { return this.scale; } set { this.scale = value; } }

		private Register actualSpeed;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register ActualSpeed { get { return this.actualSpeed; } set { this.actualSpeed = value; } }

		private Register emfCoefficient;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register EmfCoefficient { get { return this.emfCoefficient; } set { this.emfCoefficient = value; } }

		private Register variableScale;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register VariableScale { get { return this.variableScale; } set { this.variableScale = value; } }

		/// <summary>
		/// Writing is supported only when a Mask is given.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Mask)]
		public ushort? Mask { get; set; }

		protected override Register ValueRegister { get { return this.ActualSpeed; } }

		public override ushort Address { get { return this.ActualSpeed.Address; } }

		public override string AddressString
		{
			get { return String.Format("0x{0:X4}/0x{1:X4}", this.Address, this.EmfCoefficient.Address); }
		}

		#region Restriction Levels

		public override RestrictionLevel ReadRestrictionLevel { get { return RestrictionLevel.ATMOSMT; } }

		public override RestrictionLevel WriteRestrictionLevel { get { return RestrictionLevel.Denied; } }

		#endregion

		public override object Value
		{
			get
			{
				// Both registers must have been read; otherwise the result is null.
				if (!this.ActualSpeed.hasValue || !this.EmfCoefficient.hasValue)
					return null;

				return CalculateBackEMF(this.ActualSpeed.Value, this.EmfCoefficient.Value);
			}
			set
			{
				if (!(value is uint))
					return;

				// FORMULA: ((Motor Voltage / KE) * 10.0)
				// Calculate in reverse.  desired * KE = Voltage
				if (null != this.Mask)
				{
					this.Register_Value = (ushort)(((uint)value) * this.emfCoefficient.Value / 10);

				}
				else
				{
					// NOT SUPPORTED ON MOTOR MODE CUT
					// Workaround should be to create a <see cref="AnalogProcessVariable"/> under the same value and let it handle the workload of correctly guessing the mapping of a provided EMF voltage to an unknown CEP.
				}
			}
		}

		#endregion
		#region Create BackEMF

		public static uint CalculateBackEMF(uint actual, uint coefficient)
		{
			// FORMULA: ((Motor Voltage / KE) * 10.0)
			if (0 == coefficient)
				return 0;

			int signedSpeed = MathB.Unsigned2Signed((int)actual);

			// Worked example: speed 1000 with coefficient 50 gives 1000 / 50 * 10 = 200; a
			// negative speed wraps once it is cast to uint.
			return (uint)((int)(signedSpeed / (float)coefficient * 10.0f));
		}

		#endregion
	}
}
