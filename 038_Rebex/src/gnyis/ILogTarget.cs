/*
 * A log sink that exposes a Level, with one Write overload for a plain message and one that also
 * logs a byte range.
 */
namespace gnyis;
internal interface ILogTarget
{
    Rebex.LogLevel Level { get; }
    void Write(Rebex.LogLevel level, string area, string message);
    void Write(Rebex.LogLevel level, string area, string message, byte[] buffer, int offset, int count);
}
