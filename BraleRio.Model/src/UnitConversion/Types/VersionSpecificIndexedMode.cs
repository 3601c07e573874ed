/*
 * Chooses between two configured mode strings according to a firmware version read from two device
 * registers. Each read of Modes calls DetermineMode. DetermineMode builds CurrentVersion from the
 * Version and Revision registers and compares it with ChangeVersion, which comes from three
 * parameters. It then stores the chosen string in _modes. Subclasses override DetermineMode to
 * change the selection rule.
 */
using System;
using BraleRio.Model.Xml;
using Logging;

namespace BraleRio.Model.UnitConversion.Types
{
    public class VersionSpecificIndexedMode : IndexedMode
    {
        protected string _modes = null;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public override string Modes
        {
            get
            {
                // The Version and Revision registers must be set before Modes is read, because
                // CurrentVersion reads both of them.
                DetermineMode();

                return _modes;
            }
            // Assigned values are discarded because the getter recomputes the result on every
            // read.
            set
            {
            }
        }

        private string _primaryModes = null;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public string PrimaryModes
        {
            get { return _primaryModes; }
            set { _primaryModes = value; }
        }

        private string _secondaryModes = null;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public string SecondaryModes
        {
            get { return _secondaryModes; }
            set { _secondaryModes = value; }
        }

        private Register _version = null;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private Register _revision = null;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Register)]
        public Register Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }

        protected Version CurrentVersion
        {
            get
            {
                ushort major = 0;
				ushort minor = 0;
				ushort revision = 0;

				// The Version register holds the major number in its high byte and the minor
				// number in its low byte, so 0x0203 gives major 2 and minor 3. The revision comes
				// unchanged from the Revision register.
				major = (ushort)(Version.Value >> 8);

				minor = (ushort)((Version.Value & 0xff) >> 0);

				revision = Revision.Value;

                return new Version(major, minor, revision);
            }
        }

        private ushort _changeVersionMajor = 0;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public ushort ChangeVersionMajor
        {
            get { return _changeVersionMajor; }
            set { _changeVersionMajor = value; }
        }

        private ushort _changeVersionMinor = 0;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public ushort ChangeVersionMinor
        {
            get { return _changeVersionMinor; }
            set { _changeVersionMinor = value; }
        }

        private ushort _changeVersionRevision = 0;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public ushort ChangeVersionRevision
        {
            get { return _changeVersionRevision; }
            set { _changeVersionRevision = value; }
        }

        protected Version ChangeVersion
        {
            get
            {
				// Built fresh on each read, so changes to the three parameters take effect at the
				// next Modes read.
				return new Version(ChangeVersionMajor,
					ChangeVersionMinor,
					ChangeVersionRevision);
            }
        }

        private bool _pickPrimaryOnEqual = false;
        [GeneratedProperty(GeneratedProperty.VariablePropertyType.Parameter)]
        public bool PickPrimaryOnEqual
        {
            get { return _pickPrimaryOnEqual; }
            set { _pickPrimaryOnEqual = value; }
        }

        public VersionSpecificIndexedMode()
        {
            // Uses a 12-bit mask here, which DORRIVIOCompressorModel narrows to 0xff.
            Mask = 0xfff;
            PickPrimaryOnEqual = false; // this is done so you don't have to configure both
            RetainUnmaskedValues = true;
            IndexOffset = 0;
            Scale = 0;
        }

        /// <summary>
        /// Versions below ChangeVersion get SecondaryModes and versions above it get PrimaryModes.
        /// On an exact match, PickPrimaryOnEqual decides. For example, with change version 2.2.46
        /// and the flag false, a device at 2.2.46 gets secondary and a device at 2.3.0 gets
        /// primary.
        /// </summary>
        protected virtual void DetermineMode()
        {
            bool usePrimary = false;

            if (CurrentVersion >= ChangeVersion)
            {
                usePrimary = (PickPrimaryOnEqual) ? true : (CurrentVersion == ChangeVersion) ? false : true;
            }
            else
            {
                usePrimary = false;
            }

            if (usePrimary)
            {
                _modes = PrimaryModes;
            }
            else
            {
                _modes = SecondaryModes;
            }
        }
    }
}
