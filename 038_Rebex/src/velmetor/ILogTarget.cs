/*
 * Log sink with a LogLevel and two writes: a plain message, and a message with a byte slice.
 */
using Rebex;

namespace velmetor
{
	internal interface ILogTarget
	{
		LogLevel Level { get; }

		void Write(LogLevel level, string area, string message);

		void WriteData(LogLevel level, string area, string message, byte[] buffer, int offset, int count);
	}
}
