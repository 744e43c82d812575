using System;
using Rebex;

namespace swhhl
{
	internal static class LogExtensions
	{
		/// <summary>
		/// A message passes when the threshold is at or below its level, so a lower level value
		/// means more verbose.
		/// </summary>
		public static bool IsEnabled(this yxnba log, LogLevel level)
		{
			return log.Level <= level;
		}

		public static bool IsLevelEnabled(this xrddm log, LogLevel level)
		{
			return IsEnabled(log, level);
		}

		public static bool IsWriterEnabled(this ILogWriter writer, LogLevel level)
		{
			return writer.Level <= level;
		}

		public static void Write(this yxnba log, LogLevel level, string area, string format, object arg0)
		{
			// The level is checked before formatting so no string is built for a message that
			// would be dropped.
			if (log.Level <= level)
			{
				string message = uaoox.srcms(format, arg0);
				log.mlxoo(level, area, message);
			}
		}

		public static void Write(this yxnba log, LogLevel level, string area, string format, object arg0, object arg1)
		{
			if (log.Level <= level)
			{
				string message = uaoox.xvlpx(format, arg0, arg1);
				log.mlxoo(level, area, message);
			}
		}

		public static void Write(this yxnba log, LogLevel level, string area, string format, params object[] args)
		{
			if (log.Level <= level)
			{
				string message = uaoox.nhiok(format, args);
				log.mlxoo(level, area, message);
			}
		}

		/// <summary>
		/// The factory runs only when the level passes, so a costly message is never built
		/// otherwise.
		/// </summary>
		public static void WriteLazy(this yxnba log, LogLevel level, string area, mrdfz<string> messageFactory)
		{
			if (log.Level <= level)
			{
				log.mlxoo(level, area, messageFactory());
			}
		}

		public static void WriteData(this yxnba log, LogLevel level, string area, string message, urpyx<byte> data)
		{
			if (log.Level <= level)
			{
				log.acdbz(level, area, message, data.dcwdo, data.vhtrj, data.caprc);
			}
		}

		public static void WriteError(this yxnba log, LogLevel level, string area, string message, Exception error)
		{
			if (log.Level <= level)
			{
				log.mlxoo(level, area, uaoox.xvlpx("{0} {1}", message, error));
			}
		}
	}
}
