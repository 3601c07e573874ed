/*
 * Pairs an index with a resource key; Text looks the key up in the shared resources.
 */
using System;
using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion
{
	public sealed class ModeStringValue
	{
		#region Attributes

		private int index;
		public int Index { get { return this.index; } set { this.index = value; } }

		private string textKey;
		public string TextKey { get { return this.textKey; } set { this.textKey = value; } }

		#endregion
		#region Text

		public string Text
		{
			get
			{
				// A key with no text returns the key itself, the same fallback as
				// BraleRioFormatting.GetString.
				return BraleRioFormatting.Resources.GetString(this.textKey) ?? this.textKey;
			}
		}

		#endregion
	}
}
