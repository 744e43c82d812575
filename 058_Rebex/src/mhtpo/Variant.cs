/*
 * Defines two variants whose implicit values are zero and one.
 */
namespace mhtpo {
    public enum Variant : int {
        First,
        Second
    }
}
