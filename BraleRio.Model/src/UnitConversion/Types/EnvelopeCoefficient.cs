using BraleRio.Model.Xml;
namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Scales a raw register by Scale, with an extra factor of 10 chosen from the model index in
	/// bits 8-12 of the compressor model register.
	/// </summary>
	public class EnvelopeCoefficient : CompressorDecimal
	{
		private Register compressorModel;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register CompressorModel
		{
			get
			{
				return compressorModel;
			}
			set
			{
				compressorModel = value;
			}
		}

		public override object Value
		{
			get
			{
				ushort rawValue = Source.Value;
				float scale = Scale;
				// Bits 8-12 of the model register give the model index, as CompressorModel reads it.
				int modelCode = (CompressorModel.Value & 0x1F00) >> 8;
				bool flag = modelCode > 11;
				if (!flag)
				{
					scale *= 10f;
				}
				// Example: raw 50, Scale 0.1, factor applied gives 50 * 1.0 = 50.
				float result = rawValue * scale;
				return result;
			}
			set
			{
				float engineeringValue = (float)value;
				float scale = Scale;
				int modelCode = (CompressorModel.Value & 0x1F00) >> 8;
				bool flag = modelCode > 11;
				if (!flag)
				{
					scale *= 10f;
				}
				// The cast truncates toward zero, so a write may not read back exactly.
				ushort rawValue = (ushort)(engineeringValue / scale);
				Source.Value = rawValue;
				this.OnUserRegisterUpdate(Source);
			}
		}

		public EnvelopeCoefficient()
		{
		}
	}
}
