using System;
using System.Collections.Generic;
using System.Linq;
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

		/// <summary>
		/// By default the whole word is the index: Mask 0xFFFF and no shift (Scale is the shift).
		/// </summary>
		public IndexedMode()
		{
			this.Mask = 0xFFFF;
			this.Scale = 0;
		}

		public override string AddressString
		{
			get { return String.Format("0x{0:X4} & 0x{1:X4}", this.Address, this.Mask); }
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Mask)]
		public ushort Mask
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public virtual string Modes
		{
			get { return this.modes; }
			set { this.modes = value; }
		}

		/// <summary>
		/// The value of the first mode in Modes, so the mode text of a value is Modes[value - IndexOffset].
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public ushort IndexOffset
		{
			get;
			set;
		}

		/// <summary>
		/// The resource keys of Modes, written "\Key/|\Key/"; an entry without the marks is kept as it is.
		/// </summary>
		public string[] ModeStrings
		{
			get
			{
				string modes = this.Modes;
				if (String.IsNullOrEmpty(modes))
					return new string[0];
				return modes.Split('|').Select(m => (m.StartsWith("\\") && m.EndsWith("/")) ? m.Substring(1, m.Length - 2) : m).ToArray();
			}
		}

		/// <summary>
		/// Every mode the variable can take, with its value.
		/// </summary>
		public virtual List<ModeStringValue> ModeStringValues
		{
			get { return this.GetModeStringValues(-1); }
		}

		/// <summary>
		/// The mode at one list index, or every mode when the index is negative; an index past the
		/// list gives an empty list.
		/// </summary>
		public List<ModeStringValue> GetModeStringValues(int index)
		{
			string[] keys = this.ModeStrings;
			List<ModeStringValue> result = new List<ModeStringValue>();
			for (int i = 0; i < keys.Length; i++)
			{
				if (index < 0 || index == i)
					result.Add(new ModeStringValue { Index = i + this.IndexOffset, TextKey = keys[i] });
			}
			return result;
		}

		/// <summary>
		/// Decides whether bits outside Mask are kept when a new value is written; they are by default.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public bool RetainUnmaskedValues
		{
			get;
			set;
		} = true;

		/// <summary>
		/// The masked bits of Source shifted down by Scale; writing shifts back and keeps the bits
		/// outside Mask only when RetainUnmaskedValues is set.
		/// </summary>
		public override object Value
		{
			get
			{
				if (null == this.Source || !this.Source.hasValue)
					return (ushort)0;
				return (ushort)((this.Source.Value & this.Mask) >> ((int)this.Scale & 0x1F));
			}
			set
			{
				ushort bits = (ushort)((Convert.ToInt32(value) << ((int)this.Scale & 0x1F)) & this.Mask);
				ushort kept = (ushort)(this.RetainUnmaskedValues ? (this.Source.Value & ~this.Mask) : 0);
				this.Source.Value = (ushort)(kept | bits);
				this.OnUserRegisterUpdate(this.Source);
			}
		}

		/// <summary>
		/// The mode text of the value; a value with no mode shows as its number.
		/// </summary>
		protected override string ValueToString(object value, ushort[] content)
		{
			List<ModeStringValue> mode = this.GetModeStringValues(Convert.ToInt32(value) - this.IndexOffset);
			return mode.Count > 0 ? mode[0].Text : Convert.ToString(value);
		}

		/// <summary>
		/// Takes a mode text, a mode key or a number.
		/// </summary>
		public override void Parse(string input)
		{
			string text = input.Trim();
			ModeStringValue mode = this.ModeStringValues.FirstOrDefault(m => m.Text == text || m.TextKey == text);
			this.Value = null != mode ? (ushort)mode.Index : UInt16.Parse(text);
		}
	}
}
