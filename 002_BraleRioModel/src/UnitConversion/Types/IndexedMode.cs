using System.Collections.Generic;
namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Holds a ushort whose bits are selected by Mask before being mapped to the names in Modes.
	/// </summary>
	public class IndexedMode : CompressorVariable<ushort>
	{
		/// <summary>
		/// Cached state: the masked value and a parsed flag, so Modes can be parsed once rather
		/// than on every read.
		/// </summary>
		private ushort masked_mode;
		private string modes;
		private bool parsed_modes;

		public override string AddressString
		{
			get;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Mask)]
		public ushort Mask
		{
			get;
			set;
		}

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

		/// <summary>
		/// Decides whether bits outside Mask are kept when a new value is written.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool RetainUnmaskedValues
		{
			get;
			set;
		}

		public override object Value
		{
			get;
			set;
		}
	}
}
