/*
 * Defines three ordered choice values, explicitly numbered zero through two.
 */
namespace mhtpo {
    public enum Choice : int {
        First = 0,
        Second = 1,
        Third = 2
    }
}
