/*
 * Turns a logged event held in four registers into display text. Type gives the high byte and
 * SubType the low byte of an event code. That code picks a resource format, which is filled from
 * Word2, Word3 or a mode name. Modes is a comma-separated list of resource keys that
 * TranslateModeEvent indexes with a register word. Editing is passed through to Word2, and the
 * Value setter does nothing, so the text is read-only.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	public class EventDescription : CompressorVariableBase
	{
		#region Declare

		/// <summary>
		/// Every format string in Value comes from the shared default-language resources.
		/// </summary>
		private System.Resources.ResourceManager _resourceManager { get { return BraleRioFormatting.Resources; } }

		/// <summary>
		/// Gives the text of entry number value of a comma-separated key list; a value past the list
		/// shows as its number, and so does every value of a Modes attribute ("Key\u001B{Kind(#SubType,
		/// LIST)}|..."), whose detail lists this library does not hold.
		/// </summary>
		public static string TranslateModeEvent(string modes, ushort value)
		{
			// Null modes gives an empty list, so every value falls back to its number. With modes
			// "a,b,c", value 1 looks up "b" and value 5 gives "5".
			string[] keys = null == modes || modes.Contains("\u001B") ? new string[0] : modes.Split(',');
			// BraleRioFormatting.GetString returns the key itself when it has no text.
			return value < keys.Length ? BraleRioFormatting.GetString(keys[value]) : value.ToString();
		}

		private Register type;
		private Register subType;
		private Register word2;
		private Register word3;
		private string modes;
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public string Modes { get { return this.modes; } set { this.modes = value; } }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Type { get { return this.type; } set { this.type = value; } }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register SubType { get { return this.subType; } set { this.subType = value; } }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Word2 { get { return this.word2; } set { this.word2 = value; } }

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Word3 { get { return this.word3; } set { this.word3 = value; } }

		public override ushort Address { get { return this.Type.Address; } }

		public override string AddressString
		{
			get
			{
				return String.Format("0x{0:X4}", this.Address);
			}
		}

		public string[] EventTypeLookupStrings
		{
			get
			{
				// Unlike TranslateModeEvent, this splits the list as it stands, without checking
				// for the escape character.
				return null == this.modes ? new string[0] : this.modes.Split(',');
			}
		}

		public EventDescription.LoggedEventType EventType
		{
			get
			{
				int eventType = 0;
				if (null != this.type && this.type.hasValue)
					eventType = this.type.Value << 8;
				if (null != this.subType && this.subType.hasValue)
					eventType |= this.subType.Value;

				// A code with no named member still casts, and its ToString is then the number.
				return (LoggedEventType)eventType;
			}
		}

		#region Restriction Levels

		public override RestrictionLevel ReadRestrictionLevel { get { return RestrictionLevel.ATMOSMT; } }

		public override RestrictionLevel WriteRestrictionLevel { get { return RestrictionLevel.Denied; } }

		#endregion

		private Register DisplayedRegister
		{
			get
			{
				// Every event, BMC_Info too, shows Word2, and so edits it.
				return this.word2;
			}
		}

		public override bool Editing
		{
			get
			{
				// The Editing flag lives on Word2, the register whose value is shown.
				return this.DisplayedRegister.Editing;
			}
			set
			{
				this.DisplayedRegister.Editing = value;
			}
		}

		public override object Value
		{
			get
			{
				// Both words must have been read; otherwise the placeholder "--" below is
				// returned.
				if (this.type.hasValue && this.subType.hasValue)
				{
					int eventType = this.type.Value << 8;
					if (this.subType.hasValue)
					{
						eventType |= this.subType.Value;
					}
					// Its ToString is the resource key: 0x1001 gives "CC_Startup", while a code
					// with no member, such as 0x0100, gives the digits "256".
					EventDescription.LoggedEventType loggedEventType = (LoggedEventType)eventType;

					// Codes 0x01xx to 0x03xx put Word2 beside a mode name taken from Word3. 0x0400
					// and 0x0401 join Word2 shifted left 4 bits with Word3 into a VFD_Version.
					// 0x0C00 indexes a fixed key list with Word3. 0x2000 and 0x3000 use one fixed
					// localized text. 0x0003 names a mode from Word2. Any other code is shown as
					// raw numbers, with Type and Word2 in hex.
					return eventType switch
					{
						0x0100 or 0x0200 or 0x0300 => String.Format(this._resourceManager.GetString(loggedEventType.ToString()), this.Word2.Value, EventDescription.TranslateModeEvent(this.modes, this.Word3.Value)),
						0x0400 or 0x0401 => String.Format(this._resourceManager.GetString(loggedEventType.ToString()), (Diagnostics.VFD_Version)(this.Word2.Value << 4 | this.Word3.Value) ),
						0x0C00 => String.Format(this._resourceManager.GetString(loggedEventType.ToString()), this.Word2.Value, EventDescription.TranslateModeEvent("0,24104,24124,24406,24414,24419,24432,24437,24747,24803,24805,24807,24871,24873,24875,24877,24879,24881,24885,24886,24887,24888", this.Word3.Value)),
						0x1000 => String.Format(this._resourceManager.GetString(loggedEventType.ToString())),
						0x1100 => String.Format(this._resourceManager.GetString(loggedEventType.ToString()), this.Word2.Value, this.Word3.Value),
						0x2000 or 0x3000 => Language.ABO.Strings.BMC_Error_Cleared,
						0x0001 or 0x0002 => String.Format(this._resourceManager.GetString(loggedEventType.ToString())), // THIS ACTUALLY IS THE STRING: 0x001
						0x0003 => String.Format(this._resourceManager.GetString(loggedEventType.ToString()), EventDescription.TranslateModeEvent(this.modes, this.Word2.Value)),
						0x1001 => String.Format(this._resourceManager.GetString(loggedEventType.ToString()), this.Word2.Value),
						_ => $"Unknown Event: {this.Type.Value:X2} {this.subType.Value}, Literal {eventType} {this.Word2.Value:X4}"
					};
				}

				// Returned until both Type and SubType have been read.
				return "--";
			}
			set
			{
			}
		}

		#endregion

		/// <summary>
		/// Values are 16-bit codes built as Type &lt;&lt; 8 | SubType.
		/// </summary>
		public enum LoggedEventType : UInt16
		{
			#region 0x00XX
			// BMC
			Unknown = 0x00,
			BMC_Error = 0x01,
			BMC_Error_Cleared = 0x02,
			BMC_Info = 0x03,
			#endregion
			#region 0x10XX
			CC_Info = 0x1000,
			CC_Startup = 0x1001,
			#endregion
			#region 0x20XX
			CC_Warning = 0x2000,
			#endregion
			#region 0x30XX
			CC_Error = 0x3000,
			#endregion
			#region 0x4XXX
			CC_Fault_Location = 0x4000,
			#endregion
			#region 0xFXXX
			Fault = 0xFFFF,
			#endregion
		};
	}
}
