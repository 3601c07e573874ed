/*
 * Ushort-backed calibration commands: Idle is 0, Start is 1 and SaveLatest is 2.
 */
namespace BraleRio.Compressors.Constants
{
    public enum CalibrationControlMode : ushort
    {
        Idle = 0,
        Start = 1,
        SaveLatest = 2
    }
}
