/*
 * Logging sink that exposes its current level and writes messages, optionally with a byte range.
 */
namespace Rebex
{
	internal interface ILog
	{
		LogLevel Level { get; }
		void Write(LogLevel level, string area, string message);
		void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
	}
}
