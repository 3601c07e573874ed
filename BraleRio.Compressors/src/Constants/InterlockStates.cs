/*
 * Ushort-backed interlock states, with Open as 0 and Closed as 1.
 */
namespace BraleRio.Compressors.Constants
{
    public enum InterlockStates : ushort
    {
        Open    = 0,
        Closed  = 1
    }
}
