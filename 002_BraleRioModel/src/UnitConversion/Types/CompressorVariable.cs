using System;
using System.Collections.Generic;
using BraleRio.UnitConversion;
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

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Scale)]
		public virtual float Scale
		{
			get;
			set;
		}

		/// <summary>
		/// Points to a register that supplies the scale at run time instead of the fixed Scale
		/// value.
		/// </summary>
		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register VariableScale
		{
			get;
			set;
		}

		public virtual int UseWith
		{
			get;
			set;
		}

		[GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Source
		{
			get;
			set;
		}

		public override ushort Address
		{
			get;
		}

		public override RestrictionLevel ReadRestrictionLevel
		{
			get;
		}

		public override RestrictionLevel WriteRestrictionLevel
		{
			get;
		}

		public override object Value
		{
			get;
			set;
		}
	}
}
