/*
 * Logging contract with a current Level and two write calls: one takes only a message, the other a
 * message plus a buffer range.
 */
using Rebex;

namespace xaaom;

internal interface fvhqk
{
    LogLevel Level { get; }

    void jmavq(LogLevel level, string area, string message);

    void ffutt(LogLevel level, string area, string message, byte[] buffer, int offset, int count);
}
