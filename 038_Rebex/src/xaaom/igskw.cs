/*
 * Three-valued enum numbered 0 to 2; suxaf is the default.
 */
namespace xaaom;

internal enum igskw
{
    suxaf = 0,

    lebel,

    cashj
}
