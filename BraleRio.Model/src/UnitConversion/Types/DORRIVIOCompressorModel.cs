/*
 * Chooses a compressor model's mode string from the device's reported firmware version. The
 * constructor sets an 8-bit mask and a switch version of 2.2.0x2e, and DetermineMode returns
 * PrimaryModes or SecondaryModes.
 */
using System;
using Logging;
using BraleRio.Model.Xml;

namespace BraleRio.Model.UnitConversion.Types
{
    public class DORRIVIOCompressorModel : VersionSpecificIndexedMode
    {
        public DORRIVIOCompressorModel()
        {
            IndexOffset = 0;
            Mask = 0xff;
            Scale = 0;
            RetainUnmaskedValues = true;
            PickPrimaryOnEqual = false;
            ChangeVersionMajor = 0x02;
            ChangeVersionMinor = 0x02;
            ChangeVersionRevision = 0x02e;
        }

        private static readonly Version VERSION_DEFAULT = new Version(0x02, 0x02, 0x02e);

        protected override void DetermineMode()
        {
            bool usePrimary = false;
            _modes = SecondaryModes;

            if (CurrentVersion >= ChangeVersion)
            {
                // The equality check uses the fixed VERSION_DEFAULT rather than ChangeVersion, so
                // changing the ChangeVersion parameters does not move this exclusion.
                usePrimary = (PickPrimaryOnEqual) ? true : (CurrentVersion == VERSION_DEFAULT) ? false : true;
            }
            else
            {
                usePrimary = false;
            }

            if (usePrimary)
            {
                _modes = PrimaryModes;
            }
        }
    }
}
