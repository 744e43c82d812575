/*
 * Three-valued enum numbered 0 to 2; tpblh is the default.
 */
namespace xaaom;

internal enum ppboz
{
    tpblh = 0,

    ihcte,

    zocak
}
