/*
 * Declares an ordering mode where Unspecified is 0, the default, followed by Forward and Backward.
 */
namespace swhhl {
    internal enum OrderingMode : int {
        Unspecified = 0,
        Forward = 1,
        Backward = 2,
    }
}
