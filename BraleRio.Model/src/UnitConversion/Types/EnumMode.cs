/*
 * A ushort compressor variable that carries a Modes parameter, with ModeStrings and
 * ModeStringValues for its mode keys and values.
 */
using System.Collections.Generic;
namespace BraleRio.Model.UnitConversion.Types
{
	public class EnumMode : CompressorVariable<ushort>
	{
		private string modes;

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public string Modes
		{
			get;
			set;
		}

		public string[] ModeStrings
		{
			get;
		}

		public virtual List<ModeStringValue> ModeStringValues
		{
			get;
		}
	}
}
