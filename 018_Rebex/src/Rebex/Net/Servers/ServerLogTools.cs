// Written from its caller (ConnectionContext): the log writer a server hands to its connections.
using System;

namespace Rebex.Net.Servers
{
	internal interface IServerLogWriter
	{
		LogLevel Level { get; }

		void Write(LogLevel level, string source, string message);
	}

	internal interface IFormattingLogWriter : IServerLogWriter
	{
	}

	internal static class ServerLogTools
	{
		/// <summary>
		/// Formats and writes the message when the writer's level lets it through.
		/// </summary>
		public static void Write(IFormattingLogWriter logger, LogLevel level, string source, string format, params object[] args)
		{
			if (level >= logger.Level)
				logger.Write(level, source, StringUtil.Format(format, args));
		}
	}
}
