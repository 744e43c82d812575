/*
 * Three-valued enum numbered 0, 1 and 2, so drkjs is the default.
 */
namespace xaaom;

internal enum aizhe
{
    drkjs,

    pouhe,

    yvvcm
}
