/*
 * Int-backed control modes, where Calibration is -1, below the 0 to 4 range of the others.
 */
namespace BraleRio.Compressors.Constants
{
    public enum ControlModes
    {
        Calibration     = -1,
        LevitateOnly    = 0,
        Manual          = 1,
        AnalogInput     = 2,
        ModbusNetwork   = 3,
        Chiller         = 4
    }
}
