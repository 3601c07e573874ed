/*
 * Attribute pairing a property name with a value; AllowMultiple lets one property carry several
 * name and value pairs.
 */
using System;

namespace BraleRio.Model
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public sealed class SetProperty : Attribute
	{
		public SetProperty(string name, object value)
		{
			this.name = name;
			this.value = value;
		}

		#region Declare

		private object value;
		public object Value { get { return this.value; } set { this.value = value; } }

		private string name;
		public string Name { get { return this.name; } set { this.name = value; } }

		#endregion
	}
}
