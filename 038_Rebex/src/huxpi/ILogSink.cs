/*
 * Log target exposing its Level, writing text messages or messages with a byte slice.
 */
namespace huxpi;
internal interface ILogSink
{
Rebex.LogLevel Level { get; }
void Write(Rebex.LogLevel level, string source, string message);
void WriteData(Rebex.LogLevel level, string source, string message, byte[] data, int offset, int count);
}
