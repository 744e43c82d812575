/*
 * Two members numbered 1 and 2, so the default value 0 names neither.
 */
namespace xaaom;

internal enum efmxk
{
    cteat = 1,

    krnss = 2
}
