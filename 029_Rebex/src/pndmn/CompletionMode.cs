/*
 * Synchronous is 0, so an unset CompletionMode field reads as Synchronous.
 */
namespace pndmn {
    internal enum CompletionMode {
        Synchronous=0,Asynchronous=1,Deferred=2
    }
}
