/*
 * Two values: nxofe is 0 and the default, and jkolu is 1.
 */
namespace xaaom;

internal enum ldgtu
{
    nxofe = 0,

    jkolu = 0x1
}
