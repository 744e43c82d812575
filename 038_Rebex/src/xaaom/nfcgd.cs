/*
 * Three-valued enum numbered 0 to 2; mebyn is the default.
 */
namespace xaaom;

internal enum nfcgd
{
    mebyn = 0,

    uvszx,

    ovvsc
}
