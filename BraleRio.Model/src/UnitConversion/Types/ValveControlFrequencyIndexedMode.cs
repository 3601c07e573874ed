/*
 * Maps an index, less IndexOffset, to one of three fixed register codes and back; e.g. with offset
 * 0, index 11 writes 46.
 */
using System;
using System.Collections.Generic;
namespace BraleRio.Model.UnitConversion.Types
{
	public class ValveControlFrequencyIndexedMode : IndexedMode
	{
		private Dictionary<ushort, ushort> frequencyMap;
		public override object Value
		{
			get
			{
				ushort index = 0;
				// A register value not in the map gives 0, with no IndexOffset added.
				foreach (KeyValuePair<ushort, ushort> keyValuePair in frequencyMap)
				{
					if (keyValuePair.Value == Source.Value)
					{
						index = (ushort)(keyValuePair.Key + base.IndexOffset);
					}
				}
				return index;
			}
			set
			{
				ushort index = (ushort)(Convert.ToUInt16(value) - base.IndexOffset);
				ushort registerValue = Source.Value;
				ushort mapped;
				// An index with no entry rewrites the current register value unchanged, but still
				// sets Editing and raises the update.
				if (frequencyMap.TryGetValue(index, out mapped))
				{
					registerValue = mapped;
				}
				Source.Editing = true;
				Source.Value = registerValue;
				this.OnUserRegisterUpdate(Source);
			}
		}

		public ValveControlFrequencyIndexedMode()
		{
			frequencyMap = new Dictionary<ushort, ushort>
			{
				{
					0,
					44
				},
				{
					2,
					45
				},
				{
					11,
					46
				}
			};
		}
	}
}
