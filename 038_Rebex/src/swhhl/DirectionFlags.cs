/*
 * Two combinable flags; Both equals 3, so it contains each single flag.
 */
namespace swhhl {
    [System.Flags]
    internal enum DirectionFlags {
        First = 1 << 0,
        Second = 1 << 1,
        Both = First | Second,
    }
}
