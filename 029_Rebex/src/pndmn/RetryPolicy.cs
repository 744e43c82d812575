/*
 * How often to retry: never, once or always. None is the default value.
 */
namespace pndmn {
    internal enum RetryPolicy {
        None=0,Once=1,Always=2
    }
}
