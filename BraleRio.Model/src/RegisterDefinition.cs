/*
 * Describes one register for XML. Address, EEPROM flag, register type and both restriction levels
 * are written as attributes, and Notes as a child element.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BraleRio.Model
{
	/// <summary>
	/// Real BMC Registers are of the range [40001-49999].  This class does not enforce that range.
	/// </summary>
	[XmlRoot("Register")]
	public sealed class RegisterDefinition : INotifyPropertyChanged
	{
		#region Constants

		/// <summary>
		/// Placeholders in order: address, read level, write level, register type, separated by
		/// tabs.
		/// </summary>
		public const string FORMAT_DEFINITION = "Address: {0};\tRead: {1};\tWrite: {2}; Type: {3}";

		/// <summary>
		/// The same defaults as Register uses; the auto-properties below have no initializer, so
		/// this class does not apply these constants itself.
		/// </summary>
		public const RestrictionLevel DEFAULT_READRESTRICTIONLEVEL = RestrictionLevel.None;
		public const RestrictionLevel DEFAULT_WRITERESTRICTIONLEVEL = RestrictionLevel.Denied;

		public const ushort ADDRESS_MIN = 40000;
		public const ushort ADDRESS_MAX = 50000;

		#endregion
		#region Declare

		[XmlAttribute("Address")]
		public ushort Address { get; set; }

		[XmlAttribute]
		public bool IsStoredInEEPROM { get; set; }

		[XmlElement("Notes")]
		public string Notes { get; set; }

		[XmlAttribute]
		public SpecialRegisterType RegisterType { get; set; }

		[XmlAttribute]
		public RestrictionLevel ReadRestrictionLevel { get; set; }

		[XmlAttribute]
		public RestrictionLevel WriteRestrictionLevel { get; set; }

		#endregion
		#region INotifyPropertyChanged

		private PropertyChangedEventHandler propertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { propertyChanged += value; }
			remove { propertyChanged -= value; }
		}

		#endregion
		#region Validation

		/// <summary>
		/// Handlers receive CancelEventArgs, whose Cancel flag lets a subscriber reject the
		/// register.
		/// </summary>
		public event CancelEventHandler ValidateRegister;

		#endregion
	}
}
