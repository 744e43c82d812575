/*
 * Log sink with a current Level; Write takes a level, an area and a message, and optionally a byte
 * range.
 */
namespace swhhl {
    using Rebex;

    internal interface ILogWriter {
        LogLevel Level {
            get;
        }

        void Write(LogLevel level, string area, string message);
        void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length);

    }
}
