using System;
using System.Collections.Generic;
using System.Globalization;
using Logging;
namespace BraleRio.Model.UnitConversion.Types
{
	/// <summary>
	/// Turns the raw words of Source into DestinationType using Scale, or the VariableScale
	/// register when one is given.
	/// </summary>
	public abstract class CompressorVariable<DestinationType> : CompressorVariableBase, IFormattableCompressorVariable
	{
		/// <summary>
		/// Scale and scaleRegister are two separate sources for the scale, matching the Scale and
		/// VariableScale properties.
		/// </summary>
		private float scale;
		private int useWith;
		/// <summary>
		/// Tracks whether a value has been read yet, so an unread variable can be told apart from
		/// one that holds a real zero.
		/// </summary>
		private bool undefined;
		private int numberFormat;
		/// <summary>
		/// Uses ValueDelegate, where the base class pairs its handler with StringDelegate.
		/// </summary>
		private KeyValuePair<Converter,UnitConversionSystemBase.ValueDelegate> resetEventHandler;

		private Register scaleRegister;
		private Register sourceRegister;

		protected CompressorVariable()
		{
			this.scale = 1f;
		}

		/// <summary>
		/// A mapped VariableScale register that holds a non-zero word gives the scale; otherwise
		/// the fixed value does.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Scale)]
		public virtual float Scale
		{
			get { return (null != this.scaleRegister && 0 != this.scaleRegister.Value) ? this.scaleRegister.Value : this.scale; }
			set { this.scale = value; }
		}

		/// <summary>
		/// Points to a register that supplies the scale at run time instead of the fixed Scale
		/// value.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register VariableScale
		{
			get { return this.scaleRegister; }
			set { this.scaleRegister = value; }
		}

		public virtual int UseWith
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Source
		{
			get { return this.sourceRegister; }
			set { this.sourceRegister = value; }
		}

		/// <summary>
		/// The register the single-register types read and write.
		/// </summary>
		protected Register register { get { return this.sourceRegister; } }

		protected override Register ValueRegister { get { return this.sourceRegister ?? this.mainRegister ?? base.ValueRegister; } }

		protected float rawValue;

		private Register MainOrSource { get { return this.mainRegister ?? this.sourceRegister; } }

		public override ushort Address
		{
			get { return null == this.MainOrSource ? (ushort)0 : this.MainOrSource.Address; }
		}

		public override RestrictionLevel ReadRestrictionLevel
		{
			get { return null == this.MainOrSource ? Register.DEFAULT_READRESTRICTIONLEVEL : this.MainOrSource.ReadRestrictionLevel; }
		}

		public override RestrictionLevel WriteRestrictionLevel
		{
			get { return null == this.MainOrSource ? Register.DEFAULT_WRITERESTRICTIONLEVEL : this.MainOrSource.WriteRestrictionLevel; }
		}

		/// <summary>
		/// True when the main register is marked as holding a signed word.
		/// </summary>
		protected bool IsSigned
		{
			get
			{
				SpecialRegisterType type = null == this.MainOrSource ? SpecialRegisterType.None : this.MainOrSource.RegisterType;
				return type == SpecialRegisterType.Signed || type == SpecialRegisterType.SignedHundredths;
			}
		}

		/// <summary>
		/// The value word (Source, or else the main register) times Scale, in DestinationType;
		/// before the first read it is the type's default.
		/// </summary>
		public override object Value
		{
			get
			{
				Register register = this.ValueRegister;
				if (null == register || !register.hasValue)
					return default(DestinationType);
				return this.GetValue(new ushort[] { register.Value });
			}
			set
			{
				this.SetValue(this.ValueRegister.Value, value, new ushort[] { this.ValueRegister.Value });
			}
		}

		/// <summary>
		/// Converts content[0] to DestinationType with Scale.
		/// </summary>
		protected virtual object GetValue(ushort[] content)
		{
			double raw = this.IsSigned ? unchecked((short)content[0]) : content[0];
			return Convert.ChangeType(raw * this.Scale, typeof(DestinationType), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Divides externalData by Scale and writes it to the value word; internalData is the word held now.
		/// </summary>
		protected virtual void SetValue(ushort internalData, object externalData, ushort[] content)
		{
			double scaled = Convert.ToDouble(externalData) / (0f == this.Scale ? 1f : this.Scale);
			this.ValueRegister.Value = unchecked((ushort)(int)Math.Round(scaled));
			this.OnUserRegisterUpdate(this.ValueRegister);
		}

		/// <summary>
		/// The Variable word times Scale; the mode word selects no other reading here.
		/// </summary>
		protected float Calculate_Un_Shifted_Value(ushort mode, ushort variable)
		{
			return (this.IsSigned ? unchecked((short)variable) : variable) * this.Scale;
		}

		protected float Calculate_Value(ushort mode, ushort units, ushort variable)
		{
			return this.Calculate_Un_Shifted_Value(mode, variable);
		}

		protected virtual string ValueToString(object value, ushort[] content)
		{
			return null == value ? String.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		public override void Parse(string input)
		{
			this.Value = Convert.ChangeType(input.Trim(), typeof(DestinationType), CultureInfo.CurrentCulture);
		}

		public override string ToString()
		{
			return this.ValueToString(this.Value, this.GetRawValue());
		}
	}
}
