/*
 * Log sink with a LogLevel property; the second Write overload also carries a byte range given as
 * array, offset and count.
 */
using Rebex;

namespace gejbz
{
    internal interface ILogWriter
    {
        LogLevel Level { get; }

        void Write(LogLevel level, string area, string message);

        void Write(LogLevel level, string area, string message, byte[] data, int offset, int count);
    }
}
