/*
 * Three-valued enum numbered 0 to 2; ekdhy is the default.
 */
namespace xaaom;

using Rebex.IO.FileSystem;

internal enum pbvum
{
    ekdhy = 0,

    meyts,

    ectud
}
