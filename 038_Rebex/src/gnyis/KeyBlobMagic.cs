/*
 * Named 32-bit magic constants with None as zero; EckShort equals Eck shifted right eight bits.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace gnyis
{
internal enum KeyBlobMagic
{
  None = 0,
  Ecs = 0x45435300,
    Eck = 0x45434B00,
    Ecdp = 0x45434450,
    Ecdv = 0x45434456,
    Eckp = 0x45434B50,
    Eckv = 0x45434B56,
    Ecd = 0x45434400,
    EckShort = 0x0045434B,
}
}
