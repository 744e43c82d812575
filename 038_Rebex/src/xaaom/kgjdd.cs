/*
 * Values -1, 1 and 2, so the default value 0 names no member.
 */
namespace xaaom;

internal enum kgjdd
{
    asbjo = -1,

    dbwmq = 1,

    eoduo
}
