/*
 * Values 1 and 2, so the default value 0 names neither.
 */
namespace xaaom;

internal enum niqpy
{
    msikm = 1,

    udgre
}
