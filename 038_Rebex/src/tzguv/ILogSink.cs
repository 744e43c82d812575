/*
 * Log sink with a jlkih level that writes messages, optionally with a byte-array region.
 */
namespace tzguv;

internal interface ILogSink
{
    jlkih Level { get; }

    void Write(jlkih level, string area, string message);
    void Write(jlkih level, string area, string message, byte[] buffer, int offset, int length);
}
