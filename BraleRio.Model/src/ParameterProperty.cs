/*
 * Pairs a reflected property with a value; Name is read from that PropertyInfo.
 */
using System;
using System.Reflection;

namespace BraleRio.Model
{
	public sealed class ParameterProperty
	{
		#region Declare

		PropertyInfo property;

		public object PropertyValue { get; private set; }

		public String Name { get { return this.property.Name; } }

		#endregion
	}
}
