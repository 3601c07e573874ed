/*
 * Attribute that maps a register address onto a property, and may be repeated on the same
 * property. Named arguments add optional details. These cover the register's name and type, its
 * address range, read and write restrictions, display level, main-register flag, firmware version
 * strings for showing or hiding, and whether writes use a separate value.
 */
using BraleRio.Model.UnitConversion.Types;
using System;

namespace BraleRio.Model
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class UseRegister : Attribute
	{
		#region Constants

		public const string DEFAULT_PROPERTYNAME = "Source";

		#endregion

		/// <summary>
		/// Only the address is positional; every other setting is a named argument, as in
		/// [UseRegister(40001, Name = "Source")].
		/// </summary>
		public UseRegister(ushort address)
		{
			this.address = address;
		}

		#region Register

		private ushort address;
		public ushort Address { get { return this.address; } set { this.address = value; }  }

		/// <summary>
		/// Gets or sets the address of the last <see cref="Register"/> this <see cref="CompressorVariableBase"/> uses.  This allows the <see cref="CompressorVariableBase.RegisterCount_OneBased"/> to be set correctly and automatically.
		/// </summary>
		private ushort endAddress;
		/// <summary>
		/// Left at 0 unless it is set as a named argument.
		/// </summary>
		public ushort EndAddress { get { return this.endAddress; } set { this.endAddress = value; } }
		
		private string name;
		public string Name { get { return this.name; } set { this.name = value; } }

		private SpecialRegisterType registerType;
		public SpecialRegisterType RegisterType { get { return this.registerType; } set { this.registerType = value; } }

		private RestrictionLevel readRestrictionLevel;
		/// <summary>
		/// No initializer, so this holds the enum's zero value unless set.
		/// </summary>
		public RestrictionLevel ReadRestrictionLevel { get { return this.readRestrictionLevel; } set { this.readRestrictionLevel = value; } }

		/// <summary>
		/// Unlike the read level, this starts at Register's default write level, Denied, so writing
		/// stays closed unless the attribute opens it.
		/// </summary>
		private RestrictionLevel writeRestrictionLevel = Register.DEFAULT_WRITERESTRICTIONLEVEL;
		public RestrictionLevel WriteRestrictionLevel { get { return this.writeRestrictionLevel; } set { this.writeRestrictionLevel = value; } }

		private OEMDisplayLevel oemDisplay;
		public OEMDisplayLevel OEMDisplay { get { return this.oemDisplay; } set { this.oemDisplay = value; } }

		private bool mainRegister;
		public bool MainRegister { get { return this.mainRegister; } set { this.mainRegister = value; } }

		private string showFromFWVersionString;
		/// <summary>
		/// Kept as raw text; this attribute neither parses nor compares version strings.
		/// </summary>
		public string ShowFromFWVersionString { get { return this.showFromFWVersionString; } set { this.showFromFWVersionString = value; } }

		private string hideFromFWVersionString;
		public string HideFromFWVersionString { get { return this.hideFromFWVersionString; } set { this.hideFromFWVersionString = value; } }

		/// <summary>
		/// Marks a register the controller writes through a separate write value.
		/// </summary>
		public bool ReadWriteDifferent { get; set; }

		#endregion
	}
}
