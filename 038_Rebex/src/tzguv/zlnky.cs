/*
 * Extension methods that check a logger's level threshold before doing any work. Each write helper
 * formats its message, calls a factory or passes an ArrayView only when logger.Level is at or
 * below the requested level, so disabled levels cost no formatting. wzvod applies the same check
 * to the aliased logger type.
 */
using System;
using LogLevel = Rebex.LogLevel;
using ILogWriter = Rebex.ILogWriter;
using ILog = Rebex.ILog;
using duwnn = swhhl.xrddm;

namespace tzguv
{
	internal static class zlnky
	{
		public static bool bvvht(this ILog logger, LogLevel level)
		{
			// Enabled when the threshold Level is at or below level, so lower thresholds log more.
			return logger.Level <= level;
		}

		public static bool wzvod(this duwnn logger, LogLevel level)
		{
			return logger.bvvht(level);
		}

		public static bool ojvox(this ILogWriter logger, LogLevel level)
		{
			return logger.Level <= level;
		}

		public static void bfsyh(this ILog logger, LogLevel level, string area, string format, object arg0)
		{
			if (logger.Level <= level)
			{
				string message = ilden.mviln(format, arg0);
				logger.Write(level, area, message);
			}
		}

		public static void vcagb(this ILog logger, LogLevel level, string area, string format, object arg0, object arg1)
		{
			if (logger.Level <= level)
			{
				string message = ilden.pwzla(format, arg0, arg1);
				logger.Write(level, area, message);
			}
		}

		public static void zrygp(this ILog logger, LogLevel level, string area, string format, params object[] args)
		{
			if (logger.Level <= level)
			{
				string message = ilden.kvqwz(format, args);
				logger.Write(level, area, message);
			}
		}

		public static void qjxtn(this ILog logger, LogLevel level, string area, Func<string> messageFactory)
		{
			if (logger.Level <= level)
			{
				// The factory runs only when the level is enabled, so building an expensive
				// message is skipped otherwise.
				logger.Write(level, area, messageFactory());
			}
		}

		public static void zetuh(this ILog logger, LogLevel level, string area, string message, Rebex.ArrayView<byte> data)
		{
			if (logger.Level <= level)
			{
				// Passes the view's underlying array with its offset and count, so Write receives
				// only the view's range.
				logger.Write(level, area, message, data.Array, data.Offset, data.Count);
			}
		}

		public static void jjadu(this ILog logger, LogLevel level, string area, string message, Exception exception)
		{
			if (logger.Level <= level)
			{
				// The exception's string form is appended after a single space.
				logger.Write(level, area, ilden.pwzla("{0} {1}", message, exception));
			}
		}
	}
}
