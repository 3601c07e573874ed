/*
 * Declares the settings and readings of an EXV controller as abstract read/write properties:
 * positions and loop rate as Percentage, step limits as StepCount, and modes, delay, gain, process
 * variable and setpoint in their own types. Each concrete subclass supplies the storage for them.
 */
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;
using System.Collections.Generic;
namespace BraleRio.Compressors
{
	public abstract class CompressorEXV : CompressorModelBase
	{
		public abstract IndexedMode ControlAction
		{
			get;
			set;
		}

		public abstract IndexedMode ControlMode
		{
			get;
			set;
		}

		public abstract Percentage CurrentPosition
		{
			get;
			set;
		}

		public abstract CompressorTimeSpan Delay
		{
			get;
			set;
		}

		public abstract CompressorFixed GainD
		{
			get;
			set;
		}

		public abstract Percentage LoopRate
		{
			get;
			set;
		}

		public abstract EXVProcessVariable ProcessVariable
		{
			get;
			set;
		}

		public abstract EXVProcessVariableSetpoint SetPoint
		{
			get;
			set;
		}

		public abstract Percentage StartPosition
		{
			get;
			set;
		}

		public abstract StepCount Steps_Init
		{
			get;
			set;
		}

		public abstract StepCount Steps_Max
		{
			get;
			set;
		}

		public abstract StepCount Steps_Min
		{
			get;
			set;
		}

		/// <summary>
		/// Because the class is abstract, only a derived type calls this constructor. It passes the
		/// register list straight through to CompressorModelBase.
		/// </summary>
		public CompressorEXV(List<Register> registers)
			: base(registers)
		{
		}
	}
}
