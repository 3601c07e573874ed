using System.Collections.Generic;
using BraleRio.Model;
using BraleRio.Model.UnitConversion.Types;

namespace BraleRio.Compressors
{
    /// <summary>
    /// Aggregate model that groups the compressor's sub-blocks under one object.
    /// </summary>
    public class Compressor_Full : CompressorModelBase
    {
        #region Private fields
        /// <summary>
        /// The base class creates these blocks over the model's register list; a derived class may
        /// assign others.
        /// </summary>
        CompressorBearingInfo bearingInfo;
        CompressorControl control;
        CompressorHistory history;
        CompressorIdentificationInfo identification;
        
        CompressorEXV1 exv1;
        CompressorEXV2 exv2;

        /// <summary>
        /// Typed only as CompressorModelBase. Unlike the other blocks, these two have public
        /// setters.
        /// </summary>
        CompressorModelBase tf_info;
        CompressorModelBase engConfigInfo;
        #endregion

        #region Public properties
        public CompressorBearingInfo BearingInfo
        {
            get { return bearingInfo; }
            protected set { bearingInfo = value; }
        }

        public CompressorControl Control
        {
            get { return control; }
            protected set { control = value; }
        }

        public CompressorHistory History
        {
            get { return history; }
            protected set { history = value; }
        }

        public CompressorIdentificationInfo Identification
        {
            get { return identification; }
            protected set { identification = value; }
        }

        public CompressorEXV1 EXV1
        {
            get { return exv1; }
            protected set { exv1 = value; }
        }

        public CompressorEXV2 EXV2
        {
            get { return exv2; }
            protected set { exv2 = value; }
        }

        public CompressorModelBase TF_Info { get => tf_info; set => tf_info = value; }

        public CompressorModelBase EngConfigInfo { get => engConfigInfo; set => engConfigInfo = value; }
        #endregion

        /// <summary>
        /// Passes null as the register list, so the base class creates a new list that every
        /// sub-block shares.
        /// </summary>
        public Compressor_Full()
            : base(null)
        {
        }

        /// <summary>
        /// The base class creates every block over the one shared register list, which is also this
        /// model's Registers.
        /// </summary>
        public Compressor_Full(List<Register> registers)
            : base(registers)
        {
        }
    }
}
