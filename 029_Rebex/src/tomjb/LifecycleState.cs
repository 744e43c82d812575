/*
 * Int lifecycle states: Created 0, Starting 1, Running 2, Stopped 3.
 */
namespace tomjb;

internal enum LifecycleState : int
{
    Created = 0,
    Starting = 1,
    Running = 2,
    Stopped = 3
}
