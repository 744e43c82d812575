/*
 * Defines four levels, explicitly numbered zero through three.
 */
namespace mhtpo {
    public enum Level : int {
        Level0 = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3
    }
}
