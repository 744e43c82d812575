/*
 * Lists three session states, numbered explicitly from zero to two.
 */
namespace wvrtm {
    internal enum SessionState {
        OutgoingPaused = 0,
        Paused = 1,
        Waiting = 2,
    }
}
