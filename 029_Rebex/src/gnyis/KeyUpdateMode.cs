/*
 * Byte-sized key update mode; None at zero is the default.
 */
namespace gnyis;

enum KeyUpdateMode : byte
{
    None = 0,
    NotRequested = 1,
    Requested = 2
}
