/*
 * Byte-sized stage states: Initial at zero, then Running and Finished.
 */
namespace tzguv;

internal enum StageState : byte
{
    Initial = 0,
    Running = 1,
    Finished = 2
}
