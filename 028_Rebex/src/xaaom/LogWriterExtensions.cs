/*
 * Adds level-specific logging helpers to rrdky and a decorator that rewrites area and level. Plain
 * messages go straight to rrdky.jmavq, while overloads with extra objects or a buffer go through
 * brpnb helpers; all use the area "Info" unless one is passed. Each helper catches and discards
 * any exception, so a failing writer never reaches the caller. WithArea returns an AreaLogWriter
 * that forwards writes to the wrapped logger under a fixed area and a lowered level.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex;

namespace xaaom
{
	static class LogWriterExtensions
	{
		public static void LogDebug(this rrdky that, string message)
		{
			try { that.jmavq(LogLevel.Debug, "Info", message); }
			catch (Exception) { }
		}

		public static void LogDebug(this rrdky that, string message, object objectId)
		{
			try { brpnb.zaswn(that, LogLevel.Debug, "Info", message, objectId); }
			catch (Exception) { }
		}

		public static void LogDebug(this rrdky that, string message, pwmph<byte> buffer)
		{
			try { brpnb.vkhdd(that, LogLevel.Debug, "Info", message, buffer); }
			catch (Exception) { }
		}



		public static void LogInfo(this rrdky that, string message)
		{
			try { that.jmavq(LogLevel.Info, "Info", message); }
			catch (Exception) { }
		}

		public static void LogInfo(this rrdky that, string message, object objectId)
		{
			try { brpnb.zaswn(that, LogLevel.Info, "Info", message, objectId); }
			catch (Exception) { }
		}

		public static void LogInfo(this rrdky that, string message, object objectId, object objectId2)
		{
			try { brpnb.zxgpc(that, LogLevel.Info, "Info", message, objectId, objectId2); }
			catch (Exception) { }
		}

		/// <summary>
		/// Unlike the other helpers, the area comes from the caller instead of the fixed "Info".
		/// </summary>
		public static void LogInfoInArea(this rrdky that, string area, string message)
		{
			try { that.jmavq(LogLevel.Info, area, message); }
			catch (Exception) { }
		}

		public static void LogInfoInArea(this rrdky that, string area, string message, object objectId)
		{
			try { brpnb.zaswn(that, LogLevel.Info, area, message, objectId); }
			catch (Exception) { }
		}



		public static void LogWarning(this rrdky that, string message)
		{
			try { that.jmavq(LogLevel.Warning, "Info", message); }
			catch (Exception) { }
		}

		public static void LogWarning(this rrdky that, string message, object objectId)
		{
			try { brpnb.zaswn(that, LogLevel.Warning, "Info", message, objectId); }
			catch (Exception) { }
		}

		public static void LogWarning(this rrdky that, string message, object objectId, object objectId2)
		{
			try { brpnb.zxgpc(that, LogLevel.Warning, "Info", message, objectId, objectId2); }
			catch (Exception) { }
		}




		public static void LogError(this rrdky that, string message)
		{
			try { that.jmavq(LogLevel.Error, "Info", message); }
			catch (Exception) { }
		}

		public static void LogError(this rrdky that, string message, object objectId)
		{
			try { brpnb.zaswn(that, LogLevel.Error, "Info", message, objectId); }
			catch (Exception) { }
		}


		/// <summary>
		/// Takes the level as a parameter, for callers that choose it at run time; the area is
		/// still "Info".
		/// </summary>
		public static void LogAt(this rrdky that, LogLevel level, string message)
		{
			try { that.jmavq(level, "Info", message); }
			catch (Exception) { }
		}

		public static void LogAt(this rrdky that, LogLevel level, string message, object objectId)
		{
			try { brpnb.zaswn(that, level, "Info", message, objectId); }
			catch (Exception) { }
		}

		/// <summary>
		/// Logs an exception.
		/// </summary>
		/// <param name="level">Log level.</param>
		/// <param name="message">Log message.</param>
		/// <param name="exception">Exception.</param>
		/// <param name="compactStackTrace">Value indicating whether to return only string representation of the exception only (without stack trace).</param>
		[SuppressMessage("Design", "CA1031", Justification = "Logging must be done, no matter what.")]
		public static void LogException(this rrdky that, LogLevel level, string message, Exception exception, bool compactStackTrace = true)
		{
			try
			{
				// Returns before any string is built when brpnb.phlww is false for this level, so
				// a skipped entry costs no formatting.
				if (!brpnb.phlww(that, level))
					return;

				// The compact form is used only when phlww is also false for Verbose: the
				// innermost exception, with single-inner AggregateExceptions unwrapped, becomes
				// "Type: message --> Type: message" without stack traces; otherwise ToString is
				// logged. A null exception gives an empty chain in compact form, while ToString
				// throws and the entry is dropped.
				string exceptionMessages = compactStackTrace && !brpnb.phlww(that, LogLevel.Verbose)
					? exception.GetInnermost().GetMessageChain()
					: exception.GetInnermost().ToString();

				// The rendered text travels as the objectId argument of brpnb.zaswn.
				brpnb.zaswn(that, level, "Info", message, exceptionMessages);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// The result wraps the same logger; level is stored as a shift and only positive values
		/// change anything.
		/// </summary>
		public static rrdky WithArea(this rrdky that, string area, int level = 0)
		{
			return new AreaLogWriter(that, area, level);
		}


		private class AreaLogWriter : rrdky, ILogWriter, fvhqk
		{
			private readonly ILogWriter logWriter;
			private readonly fvhqk writer;
			private readonly string area;
			private readonly int levelShift;

			public AreaLogWriter(rrdky that, string area, int level)
			{
				this.logWriter = that;
				this.writer = that;
				this.area = area;
				this.levelShift = level;
			}

			LogLevel ILogWriter.Level
			{
				get => this.logWriter.Level;
				// The level is read from the wrapped logger and cannot be set through the
				// decorator.
				set => throw new InvalidOperationException("Setting level is not supported.");
			}

			LogLevel fvhqk.Level => this.writer.Level;

			private LogLevel ShiftLevel(LogLevel level)
			{
				// Subtracts the shift from the level's integer value, e.g. a shift of 5 turns a
				// level of value 30 into 25; zero or negative shifts leave it unchanged.
				return this.levelShift > 0 
					? (LogLevel)((int)level - this.levelShift) 
					: level;
			}

			public void Write(
				LogLevel level, Type objectType, int objectId, string area, string message)
			{
				// The area argument is ignored; every entry is written under the area given to
				// WithArea.
				this.logWriter.Write(
					ShiftLevel(level),
					objectType,
					objectId,
					this.area,
					message);
			}

			public void Write(
				LogLevel level, Type objectType, int objectId, string area,
				string message, byte[] buffer, int offset, int length)
			{
				this.logWriter.Write(
					ShiftLevel(level),
					objectType,
					objectId,
					this.area,
					message,
					buffer,
					offset,
					length);
			}

			public void jmavq(LogLevel level, string area, string message)
			{
				this.writer.jmavq(this.ShiftLevel(level), this.area, message);
			}

			public void ffutt(LogLevel level, string area, string message, byte[] buffer, int offset, int length)
			{
				this.writer.ffutt(this.ShiftLevel(level), this.area, message, buffer, offset, length);
			}
		}
	}
}
