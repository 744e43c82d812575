/*
 * Three processing states, Idle 0, Running 1 and Done 2; the default is Idle.
 */
namespace ipksn {
internal enum ProcessingState {
    Idle = 0x00,
    Running = 0x01,
    Done = 0x02
}
}
