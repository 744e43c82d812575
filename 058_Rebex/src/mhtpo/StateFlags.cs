/*
 * Defines combinable state bit flags with the values one, two and four.
 */
namespace mhtpo {
    [System.Flags]
    public enum StateFlags : int {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag3 = 4
    }
}
