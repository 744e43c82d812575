/*
 * Gives names to fixed int values, with zero kept as None, so raw ints can be compared by name.
 */
namespace Rebex.Net;

internal enum EcKeyBlobMagic : int
{
    None = 0,
    Ecs = 0x45435300,
    Eck = 0x45434B00,
    Ecdp = 0x45434450,
    Ecdv = 0x45434456,
    Eckp = 0x45434B50,
    Eckv = 0x45434B56,
    Ecd = 0x45434400,
    EckShort = 0x45434B,
}
