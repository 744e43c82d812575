/*
 * Extension helpers that check a log's threshold before doing any work, so formatting, message
 * factories and byte-slice unpacking run only when the message will be written. A level is enabled
 * when the log's Level is at or below it, and each write helper repeats that check before
 * forwarding to the log's own Write overloads.
 */
using System;
using swhhl;

namespace Rebex
{
	internal static class LogExtensions
	{
		public static bool IsLogEnabled(this ILog log, LogLevel level)
		{
			return log.Level <= level;
		}

		/// <summary>
		/// Works because an xrddm can be passed as an ILog, and applies the same threshold
		/// comparison.
		/// </summary>
		public static bool IsLevelEnabled(this xrddm log, LogLevel level)
		{
			return IsLogEnabled(log, level);
		}

		public static bool IsWriterEnabled(this ILogWriter writer, LogLevel level)
		{
			return writer.Level <= level;
		}

		public static void WriteFormat(this ILog log, LogLevel level, string area, string format, object arg0)
		{
			if (log.Level <= level)
			{
				string message = StringUtil.Format(format, arg0);
				log.Write(level, area, message);
			}
		}

		public static void WriteFormat(this ILog log, LogLevel level, string area, string format, object arg0, object arg1)
		{
			if (log.Level <= level)
			{
				string message = StringUtil.Format(format, arg0, arg1);
				log.Write(level, area, message);
			}
		}

		public static void WriteFormat(this ILog log, LogLevel level, string area, string format, params object[] args)
		{
			if (log.Level <= level)
			{
				string message = StringUtil.Format(format, args);
				log.Write(level, area, message);
			}
		}

		/// <summary>
		/// The factory runs only after the level check passes, so a costly message is never built
		/// for a filtered level.
		/// </summary>
		public static void Write(this ILog log, LogLevel level, string area, Func<string> messageFactory)
		{
			if (log.Level <= level)
			{
				log.Write(level, area, messageFactory());
			}
		}

		public static void Write(this ILog log, LogLevel level, string area, string message, ArrayView<byte> data)
		{
			if (log.Level <= level)
			{
				log.Write(level, area, message, data.Array, data.Offset, data.Count);
			}
		}

		public static void Write(this ILog log, LogLevel level, string area, string message, Exception error)
		{
			if (log.Level <= level)
			{
				log.Write(level, area, StringUtil.Format("{0} {1}", message, error));
			}
		}
	}
}
