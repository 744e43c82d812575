/*
 * Three-valued enum numbered 0 to 2, used as the first argument of fccng.kbgho.
 */
namespace xaaom;

internal enum jkvzg
{
    ndffc,

    zczjr,

    cmjqp
}
