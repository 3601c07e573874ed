using System;
using System.ComponentModel;
using System.Resources;

namespace BraleRio.Model.UnitConversion
{
	/// <summary>
	/// OEM SMT Unit System is an object designed to format the user interface of OEM SMT and its Supplements.  This is useful to alter the presentation between number systems, mainly Imperial and Metric.
	/// <para>Converters are specialized methods that modify a variables contents, and must return an object of the same type.  When marking a converter method, ensure that the method is static, the presented type is the same as the return type.</para>
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class Converter : Attribute
	{
		#region Constants

		/// <summary>
		/// Default 2-decimal engineering format.
		/// </summary>
		public const string FORMAT_DEC_DEFAULT = "{0:0.00} {UNIT}";

		/// <summary>
		/// Default 2-decimal engineering format without units.
		/// </summary>
		public const string FORMAT_DEC_NOUNITS = "{0:0.00}";

		/// <summary>
		/// 1-decimal format.
		/// </summary>
		public const string FORMAT_DEC_LO = "{0:0.0}";

		/// <summary>
		/// 1-decimal format with units.
		/// </summary>
		public const string FORMAT_DEC_LO_UNIT = "{0:0.0} {UNIT}";

		/// <summary>
		/// Metric 3-decimal format.
		/// </summary>
		public const string FORMAT_DEC_HI = "{0:0.000}";

		/// <summary>
		/// Four decimals with no unit, so 1.23456 prints as "1.2346".
		/// </summary>
		public const string FORMAT_DEC_4_DECIMAL_PLACES = "{0:0.0000}";

		/// <summary>
		/// Format fixed-point characters immediately against units, without spaces, such that you can insert symbols immediately before or after the formatted value.
		/// <para>Example output: "1.0sec" where "sec" is the assigned symbol.</para>
		/// </summary>
		public const string FORMAT_DEC_TIGHT = "{0:0.0}{UNIT}";

		/// <summary>
		/// Two decimals placed right against the unit, so 1.5 with "%" prints as "1.50%".
		/// </summary>
		public const string FORMAT_DEC_100 = "{0:0.00}{UNIT}";

		/// <summary>
		/// Despite the name, this gives four decimals followed by a space and the unit.
		/// </summary>
		public const string FORMAT_DEC_1000 = "{0:0.0000} {UNIT}";

		/// <summary>
		/// Default, fixed-width Hexadecimal format with 4 significant digits.
		/// </summary>
		public const string FORMAT_HEX_DEFAULT = "0x{0:X4} {UNIT}";

		/// <summary>
		/// Integer format without a space before the units.
		/// </summary>
		public const string FORMAT_INT_TIGHT = "{0}{UNIT}";

		public const string FORMAT_INT_DEFAULT = "{0} {UNIT}";

		/// <summary>
		/// This tag is not a standard format item; the unit text must replace it before
		/// String.Format runs, because a brace pair holding something other than an index makes
		/// Format throw.
		/// </summary>
		public const string FORMAT_TAG_UNIT = "{UNIT}";

		/// <summary>
		/// Verbatim string, so the backslash is part of the text.
		/// </summary>
		public const string FORMAT_UNIT_DEFAULT = @"(\raw/)";

		#endregion
		#region Data

		/// <summary>
		/// Format is settable, but Units, IsLocalizable and VariableType can only be set within
		/// this class.
		/// </summary>
		private string format;
		public string Format { get { return this.format; } set { this.format = value; } }

		private string units;
		public string Units { get { return this.units; } private set { this.units = value; } }

		private string description;
		public string Description { get { return this.description; } set { this.description = value; } }

		private bool isLocalizable;
		public bool IsLocalizable { get { return this.isLocalizable; } private set { this.isLocalizable = value; } }

		private Type variableType;
		public Type VariableType { get { return this.variableType; } private set { this.variableType = value; } }

		#endregion
	}

	public static class BraleRioFormatting
	{
		#region Constants

		/// <summary>
		/// A sortable timestamp with no separators, so years to seconds gives 14 characters and the
		/// milliseconds form gives 17.
		/// </summary>
		public const string DATETIME_STORAGEFORMAT_SECONDS = "yyyyMMddHHmmss";
		public const string DATETIME_STORAGEFORMAT_MILLISECONDS = "yyyyMMddHHmmssfff";

		public const string DEFAULT_LANGUAGE = "en";
		public const string DEFAULT_COUNTRY = "default";

		/// <summary>
		/// Builds a resource namespace from two arguments, so "en" and "default" give
		/// "Lang.en.default".
		/// </summary>
		public const string FORMAT_NAMESPACE_LANG = "Lang.{0}.{1}";

		public const string PROPERTY_NAME_UNITSYSTEM = "UnitSystem";
		public const string PROPERTY_NAME_LANGUAGE = "Language";

		#endregion
		#region Events

		/// <summary>
		/// Static event, so handlers stay attached for the life of the process unless they are
		/// removed.
		/// </summary>
		public static event PropertyChangedEventHandler UnitSystemChanged;

		#endregion
		#region Data

		public static string Language { get; set; }

		public static string Country { get; set; }

		/// <summary>
		/// The texts embedded as "Lang.en.default"; a key with no text gives null.
		/// </summary>
		public static ResourceManager Resources { get; } = new ResourceManager(String.Format(FORMAT_NAMESPACE_LANG, DEFAULT_LANGUAGE, DEFAULT_COUNTRY), typeof(BraleRioFormatting).Assembly);

		/// <summary>
		/// The text of a resource key, or the key itself when there is none.
		/// </summary>
		public static string GetString(string key)
		{
			return Resources.GetString(key) ?? key;
		}

		public static ResourceManager Resources_Specific { get; }

		public static ConversionSystem DefaultUnitSystem { get; }

		/// <summary>
		/// This can differ from DefaultUnitSystem; listeners learn of changes through
		/// UnitSystemChanged.
		/// </summary>
		public static ConversionSystem UnitSystem { get; set; }

		#endregion
	}
}
