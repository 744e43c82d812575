/*
 * Session phases Idle, Active and Done, with Idle as the zero default.
 */
namespace tzguv;

internal enum SessionPhase
{
    Idle = 0,
    Active = 1,
    Done = 2
}
