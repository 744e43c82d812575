/*
 * Processing progress as reported by IHandshakeProcessor.State: idle, pending or completed.
 */
namespace pndmn {
    internal enum ProcessingState {
        Idle=0,Pending=1,Completed=2
    }
}
