/*
 * Byte-backed enum with values 0, 1 and 2; admzb is the default.
 */
namespace xaaom;

internal enum dlmfk : byte
{
    admzb = 0,
    aeqhn = 1,
    etwwm = 2
}
