using System;

namespace BraleRio.Model
{
	/// <summary>
	/// Use this attribute to define a property on a <see cref="BraleRio.Model.UnitConversion.Types.CompressorVariable"/> that is automatically generated.  This
	/// attribute should specify the type of the generated property, and should be placed above that property to be generated.
	/// <para>Use this attribute to define a new property that will be automatically generated at startup.  Use the <see cref="UseRegister"/> attribute to map <see cref="Register"/> properties to properties on a <see cref="Types.CompressorVariable"/> </para>
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed partial class GeneratedProperty : Attribute
	{
		#region Declare

		/// <summary>
		/// Selects how the generator fills the marked property: from a register, a parameter
		/// string, the mask or the scale.
		/// </summary>
		public enum VariablePropertyType
		{
			Register,
			Parameter,
			Mask,
			Scale,

			/// <summary>
			/// <para>Assign a start and end register to a <see cref="BraleRio.Model.UnitConversion.Types.CompressorVariable"/>.  Assigning a start and end register reserve those registers exclusively for that variable, though it is not required to make use of those register.</para>
			/// </summary>
			RegisterRange,
		}

		public VariablePropertyType Type { get; private set; }

		public GeneratedProperty(VariablePropertyType type)
		{
			this.Type = type;
		}

		#endregion
	}
}
