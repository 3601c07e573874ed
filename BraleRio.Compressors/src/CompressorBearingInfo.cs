using System.Collections.Generic;
using BraleRio.Model;

namespace BraleRio.Compressors
{
    /// <summary>
    /// The bearing block of <see cref="Compressor_Full"/>. No file holds its register map, so it binds no
    /// registers of its own.
    /// </summary>
    public class CompressorBearingInfo : CompressorModelBase
    {
        public CompressorBearingInfo(List<Register> registers)
            : base(registers)
        {
        }
    }
}
