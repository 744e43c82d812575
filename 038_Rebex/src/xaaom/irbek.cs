/*
 * Three-valued enum numbered 0 to 2; krxtu is the default.
 */
namespace xaaom;

internal enum irbek
{
    krxtu = 0,

    gcvmf,

    qhble
}
