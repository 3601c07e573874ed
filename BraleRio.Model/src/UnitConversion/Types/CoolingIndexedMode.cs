/*
 * Exposes a cooling mode as an indexed choice read from bits of a register, and builds the list of
 * selectable mode labels from the cooling split mode, version and revision registers. Reading
 * Modes rebuilds the list each time, so all three registers must be assigned first. calculateModes
 * picks one fixed list, with getCoolingSplit substituting 0xB for the split mode when firmware
 * predates it. The Value setter ignores writes of 0 while the split mode reads 0xC.
 */
using System;

namespace BraleRio.Model.UnitConversion.Types
{
	public class CoolingIndexedMode : IndexedMode
	{
		private string modes;
		private Register coolingSplitMode;
		private Register version;
		private Register revision;

		[Model.GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
		public override string Modes
		{
			get
			{
				calculateModes();
				return modes;
			}

			set
			{
				// Whatever is stored here is replaced on the next read, because the getter
				// recalculates the list.
				modes = value;
			}
		}

		[Model.GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register CoolingSplitMode
		{
			get { return coolingSplitMode; }
			set { coolingSplitMode = value; }
		}

		[Model.GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Version
		{
			get { return version; }
			set { version = value; }
		}

		[Model.GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
		public Register Revision
		{
			get { return revision; }
			set { revision = value; }
		}

		public CoolingIndexedMode()
		{
			// The mask 0x00F0 covers bits 4 to 7 of the register.
			Mask = 0x00F0;
			IndexOffset = 0x0;
			Scale = 4;
			RetainUnmaskedValues = true;
		}

		public override object Value
		{
			get
			{
				return base.Value;
			}

			set
			{
				// Keeps the value continuous across firmware upgrades.
				if (Convert.ToUInt16(CoolingSplitMode.Value) == 0xC && (Convert.ToUInt16(value) == 0x0))
				{
					return;
				}
				base.Value = value;
			}
		}

		private void calculateModes()
		{
			ushort csMode = CoolingSplitMode.Value;
			ushort coolingSplit = getCoolingSplit();
			ushort revisionValue = Revision.Value;

			// Example: version 0x303, split mode 0xC and revision 0x8 give coolingSplit 0xB, so
			// the old modes are used whatever the revision.
			if (coolingSplit >= 0x3)
			{
				setOldModes(csMode);
			}
			else if (revisionValue >= 0x7)
			{
				setOldModes(csMode);
			}
			else if (revisionValue >= 0x5)
			{
				setHiddenMotorOrInverterModes(csMode);
			}
			else
			{
				switch (revisionValue)
				{
					case 0x4:
						setMotorInverterModes();
						break;
					case 0x3:
						setHiddenMotorModes();
						break;
					default:
						setNoModes();
						break;
				}
			}
		}

		private ushort getCoolingSplit()
		{
			ushort csMode = 0;
			bool csModeNeverSet = (Version.Value < 0x303);

			if (!csModeNeverSet)
			{
				csMode = CoolingSplitMode.Value;
			}

			// Since && binds tighter than ||, this is true when the version is old, or when the
			// split mode is 0xC and the revision is below 0x9.
			if (csModeNeverSet || (csMode == 0xC) && (Revision.Value < 0x9))
			{
				csMode = 0xB;
			}

			return csMode;
		}

		private void setOldModes(ushort value)
		{
			// Labels are separated by '|' and their position is the index, so a zero split mode
			// moves Motor to index 1 where Inverter otherwise sits.
			if (value == 0)
			{
				modes = "\\CoolingMode_None/|\\CoolingMode_Motor/|\\Unknown/|\\CoolingMode_MotorInverter/";
			}
			else
			{
				modes = "\\CoolingMode_None/|\\CoolingMode_Inverter/|\\CoolingMode_Motor/|\\CoolingMode_MotorInverter/";
			}
		}

		private void setHiddenMotorOrInverterModes(ushort value)
		{
			if (value == 0)
			{
				modes = "\\CoolingMode_None/|\\CoolingMode_Motor/|\\CoolingMode_MotorInverter/";
			}
			else
			{
				modes = "\\CoolingMode_None/|\\CoolingMode_Motor_or_Inverter/|\\CoolingMode_MotorInverter/";
			}
		}

		private void setMotorInverterModes()
		{
			modes = "\\CoolingMode_None/|\\CoolingMode_Motor/|\\CoolingMode_MotorInverter/";
		}

		private void setHiddenMotorModes()
		{
			modes = "\\CoolingMode_None/|\\CoolingMode_Motor_or_Inverter/|\\CoolingMode_MotorInverter/";
		}

		private void setNoModes()
		{
			// Reached for revisions 0 to 2.
			modes = "\\Unknown/";
		}
	}
}
