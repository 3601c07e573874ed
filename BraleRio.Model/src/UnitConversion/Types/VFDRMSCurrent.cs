using System.Xml.Serialization;

namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Reads only Lower, and always gives a number even before the first read.
	/// </summary>
	public class VFDRMSCurrent : CompressorUInt
	{
		#region Declare

		public override object Value
		{
			get
			{
				uint value = this.Lower.hasValue ? (uint)this.Lower.Value : 0;

				return (uint)(this.Scale * value);
			}
			set
			{
				if (value is short || value is int || value is uint)
				{
					// We don't need more than 16-bits alloted to represent an integer-value in an SMT variable.
					uint fValue = 0;
					if (value is short)
					{
						fValue = (uint)(((short)value) / this.Scale);
					}
					else if (value is int)
					{
						fValue = (uint)(((int)value) / this.Scale);
					}
					else if (value is uint)
					{
						fValue = (uint)(((uint)value) / this.Scale);
					}
					// We don't need to set the Upper Register for VFDRMSCurrent
					this.Lower.Value = (ushort)(fValue & 0x0000FFFF);
				}
			}
		}

		#endregion
	}
}
