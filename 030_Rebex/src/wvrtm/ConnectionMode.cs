/*
 * Lists three connection modes, numbered explicitly from zero to two.
 */
namespace wvrtm {
    internal enum ConnectionMode {
        Reset = 0,
        ServerControlled = 1,
        Shared = 2,
    }
}
