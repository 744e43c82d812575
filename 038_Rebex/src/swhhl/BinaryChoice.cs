/*
 * Declares a two-valued internal enum where Off is 0, the default, and On is 1.
 */
namespace swhhl {
    internal enum BinaryChoice : int {
        Off = 0,
        On = 1,
    }
}
