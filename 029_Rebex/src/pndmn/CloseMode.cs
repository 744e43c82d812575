/*
 * Chooses a graceful close, which is 0 and so the default value, or an abortive one.
 */
namespace pndmn {
    internal enum CloseMode {
        Graceful=0,Abortive=1
    }
}
