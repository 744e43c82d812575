/*
 * Processing lifecycle states; Idle is zero, so an unset field reads as Idle.
 */
namespace ZipInternals
{
    internal enum ProcessingState
    {
        Idle = 0,
        Running,
        Finished,
    };
}
