/*
 * Byte-sized PSK key exchange modes: PskOnly (0) or PskWithDhe (1).
 */
namespace snsrg
{
internal enum PskKeyExchangeMode : byte
{
PskOnly = 0,

PskWithDhe = 1
}
}
