/*
 * Record kinds with explicit, non-contiguous values; not Flags, so each is a whole code.
 */
namespace gejbz
{
    internal enum RecordKind
    {
        None = 0,
        Header = 1,
        Data = 2,
        Control = 4,
        Alert = 6,
        Handshake = 7,
    }
}
