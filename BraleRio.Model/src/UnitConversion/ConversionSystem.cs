using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace BraleRio.Model.UnitConversion
{
	/// <summary>
	/// Placed on a class to declare a unit system; the three method lists hold its converters for
	/// value, string and raw directions.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ConversionSystem : Attribute
	{
		#region Data

		private List<MethodInfo> conversionMethods_ToValue;
		public List<MethodInfo> ConversionMethods_ToValue { get { return this.conversionMethods_ToValue; } }

		private List<MethodInfo> conversionMethods_ToString;
		public List<MethodInfo> ConversionMethods_ToString { get { return this.conversionMethods_ToString; } }

		private List<MethodInfo> conversionMethods_ToRaw;
		public List<MethodInfo> ConversionMethods_ToRaw { get { return this.conversionMethods_ToRaw; } }

		/// <summary>
		/// The field is spelled abstrct because abstract is a reserved word in C#.
		/// </summary>
		private bool abstrct;
		public bool Abstract { get { return this.abstrct; } set { this.abstrct = value; } }

		private string name;
		public string Name { get { return this.name; } private set { this.name = value; } }

		private string description;
		public string Description { get { return this.description; } set { this.description = value; } }

		/// <summary>
		/// A number uniquely identifying this System for backwards compatible support of compressor supplements.  This value must remain consistent from version to version of this library to not invalidate compressor supplements.
		/// </summary>
		private int systemId;
		/// <summary>
		/// Supplements refer to a system by this number, so it must never be reassigned to another
		/// system.
		/// </summary>
		public int SystemId { get { return this.systemId; } set { this.systemId = value; } }

		private Type systemType;
		public Type SystemType { get { return this.systemType; } set { this.systemType = value; } }

		#endregion
	}
}
