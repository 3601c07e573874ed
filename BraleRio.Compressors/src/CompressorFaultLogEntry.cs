using System.Collections.Generic;
using BraleRio.Model;

namespace BraleRio.Compressors
{
    /// <summary>
    /// The fault log held by <see cref="CompressorHistory.FaultLog"/>. No file holds its register map, so it
    /// binds no registers of its own.
    /// </summary>
    public class CompressorFaultLogEntry : CompressorModelBase
    {
        public CompressorFaultLogEntry(List<Register> registers)
            : base(registers)
        {
        }
    }
}
