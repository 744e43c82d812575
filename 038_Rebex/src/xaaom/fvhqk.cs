using Rebex;

namespace xaaom;

/// <summary>
/// ffutt takes the same LogLevel and two strings as jmavq, plus a byte buffer with offset and
/// count.
/// </summary>
internal interface fvhqk
{
    LogLevel Level { get; }

    void jmavq(LogLevel p0, string p1, string p2);

    void ffutt(LogLevel p0, string p1, string p2, byte[] p3, int p4, int p5);
}
