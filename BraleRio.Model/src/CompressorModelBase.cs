/*
 * Holds the shared state of a compressor model: an event for user register updates, delegate types
 * for register and sub-model actions, XML names used for snapshot files, the model's Registers
 * list and a PropertyChanged event. The access code, source privilege, Modbus slave id and unit
 * system addresses live in static fields, so every model instance reports the same four addresses
 * through its instance getters. Registers can only be replaced from inside the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace BraleRio.Model
{
	public abstract partial class CompressorModelBase : INotifyPropertyChanged, IDisposable
	{
		#region RegisterUpdates

		public virtual event UpdateRegisterDelegate UserRegisterUpdate;

		public delegate void UpdateRegisterDelegate(Register register);

		protected delegate void BulkSubModelActionDelegate(PropertyInfo property, params object[] parameters);

		#endregion
		#region Constants

		public const string XSD_ATTRIBUTE_COMPRESSOR_MODEL_TYPE = "type";
		public const string XSD_ELEMENT_COMPRESSOR_MODEL = "CompressorSnapshot";


		public const string XDS_ATTRIBUTE_TYPE_VALUE_APPLICATION_INFO = "ApplicationInfo";

		public const string XDS_ATTRIBUTE_FNAME_VALUE_SMT_VERSION = "XDSAttributeFnameValueSMTVersion";
		public const string XDS_ATTRIBUTE_NAME_VALUE_SMT_VERSION = "SMTVersion";

		public const string XDS_ATTRIBUTE_FNAME_VALUE_SMT_BUILD_TIME = "XDSAttributeFnameValueSMTBuildTime";
		public const string XDS_ATTRIBUTE_NAME_VALUE_SMT_BUILD_TIME = "SMTBuildTime";

		public const string XDS_ATTRIBUTE_EMPTY_VALUE = "";

		#endregion
		#region Fields

		/// <summary>
		/// Static, so one value is shared by all models; the read-only instance property below
		/// returns this shared value.
		/// </summary>
		private static ushort accessCodeInputAddress;
		public ushort AccessCodeInputAddress { get { return accessCodeInputAddress; } }

		private static ushort sourcePrivilegeInputAddress;
		public ushort SourcePrivilegeInputAddress { get { return sourcePrivilegeInputAddress; } }

		private static ushort modbusSlaveIdAddress;
		public ushort ModbusSlaveIdAddress { get { return modbusSlaveIdAddress; } }

		private static ushort unitSystemIdAddress;
		public ushort UnitSystemIdAddress { get { return unitSystemIdAddress; } }

		public List<Register> Registers { get; private set; }

		#endregion
		#region INotifyPropertyChanged

		private bool disposed;
		private PropertyChangedEventHandler propertyChanged;
		/// <summary>
		/// Explicit accessors keep the handlers in the private propertyChanged field, so code in
		/// this class can invoke that field directly.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { propertyChanged += value; }
			remove { propertyChanged -= value; }
		}

		#endregion
	}
}
