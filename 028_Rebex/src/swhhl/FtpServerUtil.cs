/*
 * Static helpers for the FTP server. They map session states and transfer settings to wydgc values
 * or display names. They search exception chains for timeouts, cancellations and given types,
 * summarize those chains, and unwrap single-item ygwpe exceptions; the smsua outcome checks build
 * on these searches. Listing lines, including MLST-style facts from MlstFacts, are written into a
 * caller-supplied StringBuilder. Logging helpers forward to the writer and swallow any exception,
 * and AreaLogWriter rewrites each entry's area and level before passing it on.
 */
using System;
using System.Text;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

namespace swhhl
{
	[nrxir]
	internal static class FtpServerUtil
	{
		/// <summary>
		/// Several states share one value: both startup states, both ending states and both
		/// credential waits, while WaitingForRNTO counts as Running. Any other state throws the
		/// exception built by zpowm.qaeiq.
		/// </summary>
		[nrxir]
		public static wydgc GetSessionState(gasus session)
		{
			switch (session.xrqsm)
			{
			case FtpState.Initializing:
				return wydgc.phaab;
			case FtpState.Starting:
				return wydgc.phaab;
			case FtpState.Running:
				return wydgc.lsukm;
			case FtpState.EndingSession:
				return wydgc.bommd;
			case FtpState.Closing:
				return wydgc.bommd;
			case FtpState.Closed:
				return wydgc.gdjgi;
			case FtpState.NegotiatingTls:
				return wydgc.hchcd;
			case FtpState.WaitingForPassword:
				return wydgc.dmuut;
			case FtpState.WaitingForAccount:
				return wydgc.dmuut;
			case FtpState.WaitingForRNTO:
				return wydgc.lsukm;
			default:
				throw zpowm.qaeiq("state", session.xrqsm, "Unknown state.");
			}
		}

		/// <summary>
		/// Values with no case here fall to a default text built from the numeric value, as in the
		/// next two methods.
		/// </summary>
		[nrxir]
		public static string GetDataTypeName(rptyj dataType)
		{
			switch (dataType)
			{
			case rptyj.euwqp:
				return "ASCII";
			case rptyj.ziwes:
				return "EBCDIC";
			case rptyj.ovxth:
				return "BINARY";
			case rptyj.vdgzv:
				return "Local Byte";
			default:
				return uaoox.srcms("Unknown (0x{0:X4}).", new object[]
				{
					(int)dataType,
				});
			}
		}

		[nrxir]
		public static string GetTransferModeName(brgcs mode)
		{
			switch (mode)
			{
			case brgcs.miyul:
				return "Stream";
			case brgcs.haclc:
				return "Compressed";
			case brgcs.mzuku:
				return "Block";
			default:
				return uaoox.srcms("Unknown (0x{0:X4}).", new object[]
				{
					(int)mode,
				});
			}
		}

		[nrxir]
		public static string GetProtectionName(FtpProtection protection)
		{
			switch (protection)
			{
			case FtpProtection.Optional:
				return "Optional";
			case FtpProtection.Disabled:
				return "Disabled";
			case FtpProtection.Required:
				return "Required";
			default:
				return uaoox.srcms("Unknown (0x{0:X4}).", new object[]
				{
					(int)protection,
				});
			}
		}

		/// <summary>
		/// Walks outermost first, writing "FullName: Message" per exception joined by " --&gt; ". A
		/// message is written only when yzjwh.obbun returns false for it against seenMessages,
		/// which uses ordinal comparison, and is then passed to seenMessages.whxru.
		/// </summary>
		[nrxir]
		public static string GetExceptionSummary(Exception exception)
		{
			StringBuilder stringBuilder = new StringBuilder();
			akkht<string> seenMessages = new akkht<string>(StringComparer.Ordinal);
			for (Exception ex = exception; ex != null; ex = ex.InnerException)
			{
				if (!yzjwh.obbun<string>(seenMessages, ex.Message))
				{
					if (stringBuilder.Length > 0)
					{
						stringBuilder.Append(" --> ");
					}
					stringBuilder.Append(ex.GetType().FullName);
					stringBuilder.Append(": ");
					stringBuilder.Append(ex.Message);
					seenMessages.whxru(ex.Message);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// True when the exception or any inner exception passes IsTimeout; null gives false.
		/// ContainsCancellation does the same with IsCancellation.
		/// </summary>
		[nrxir]
		public static bool ContainsTimeout(Exception exception)
		{
			while (exception != null)
			{
				if (FtpServerUtil.IsTimeout(exception))
				{
					return true;
				}
				exception = exception.InnerException;
			}
			return false;
		}

		[nrxir]
		public static bool ContainsCancellation(Exception exception)
		{
			while (exception != null)
			{
				if (FtpServerUtil.IsCancellation(exception))
				{
					return true;
				}
				exception = exception.InnerException;
			}
			return false;
		}

		/// <summary>
		/// Matches a TimeoutException, a TlsException with status Timeout, or a SocketException
		/// with error code TimedOut. A wrapper around one of these does not match here; the
		/// Contains methods walk the chain for that.
		/// </summary>
		[nrxir]
		public static bool IsTimeout(Exception exception)
		{
			if (exception is TimeoutException)
			{
				return true;
			}
			Rebex.Net.TlsException ex = exception as Rebex.Net.TlsException;
			if (ex != null && ex.Status == Rebex.Net.NetworkSessionExceptionStatus.Timeout)
			{
				return true;
			}
			global::System.Net.Sockets.SocketException ex2 = exception as global::System.Net.Sockets.SocketException;
			return ex2 != null && ex2.SocketErrorCode == global::System.Net.Sockets.SocketError.TimedOut;
		}

		/// <summary>
		/// OperationCanceledException also covers subclasses such as TaskCanceledException.
		/// </summary>
		[nrxir]
		public static bool IsCancellation(Exception exception)
		{
			return exception is jyqcu || exception is OperationCanceledException;
		}

		[nrxir]
		public static bool IsHandledSessionException(Exception exception)
		{
			FtpSessionException ex = exception as FtpSessionException;
			return ex != null && ex.Handled;
		}

		/// <summary>
		/// Descends only through a ygwpe whose jwprm holds exactly one item. It stops at any other
		/// exception or at one with no inner exception and returns that; null returns null.
		/// </summary>
		[nrxir]
		public static Exception UnwrapAggregate(Exception exception)
		{
			while (exception != null && exception.InnerException != null)
			{
				ygwpe aggregate = exception as ygwpe;
				if (aggregate == null || aggregate.jwprm.Count != 1)
				{
					break;
				}
				exception = exception.InnerException;
			}
			return exception;
		}

		/// <summary>
		/// First exception in the inner chain, outermost first, that is a TException, or null if
		/// none is.
		/// </summary>
		[nrxir]
		public static TException FindException<TException>(Exception exception) where TException : global::System.Exception
		{
			while (exception != null)
			{
				TException ex = exception as TException;
				if (ex != null)
				{
					return ex;
				}
				exception = exception.InnerException;
			}
			return default(TException);
		}

		/// <summary>
		/// The path is returned unchanged when jwgcr.knjex accepts it; otherwise jwgcr.byhia writes
		/// it with false. QuotePath also needs no '"' for that shortcut and passes true.
		/// </summary>
		[nrxir]
		public static string EscapePath(string path)
		{
			if (jwgcr.knjex(path))
			{
				return path;
			}
			StringBuilder stringBuilder = new StringBuilder();
			jwgcr.byhia(stringBuilder, path, false);
			return stringBuilder.ToString();
		}

		[nrxir]
		public static string QuotePath(string path)
		{
			if (jwgcr.knjex(path) && path.IndexOf('"') < 0)
			{
				return path;
			}
			StringBuilder stringBuilder = new StringBuilder();
			jwgcr.byhia(stringBuilder, path, true);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// The format methods reset the caller's builder first, so one builder can serve many
		/// entries, but not concurrent calls; each returns a new string.
		/// </summary>
		[nrxir]
		public static string FormatNameEntry(nlsqz item, bool leadingSpace, StringBuilder sb)
		{
			sb.Length = 0;
			if (leadingSpace)
			{
				sb.Append(' ');
			}
			jwgcr.byhia(sb, item.rmahj, false);
			return sb.ToString();
		}

		[nrxir]
		public static string FormatListEntry(nlsqz item, DateTime now, uttrd format, bool leadingSpace, StringBuilder sb)
		{
			sb.Length = 0;
			if (leadingSpace)
			{
				sb.Append(' ');
			}
			jwgcr.hjjjf(sb, item, now, false, format, 1);
			return sb.ToString();
		}

		[nrxir]
		public static string FormatFactsEntry(nlsqz item, ogofb facts, bool leadingSpace, StringBuilder sb)
		{
			sb.Length = 0;
			if (leadingSpace)
			{
				sb.Append(' ');
			}
			FtpServerUtil.AppendFacts(item, facts, sb);
			return sb.ToString();
		}

		/// <summary>
		/// Unlike FormatFactsEntry, this always starts with a space and uses its own builder.
		/// </summary>
		[nrxir]
		public static string FormatFacts(nlsqz item, ogofb facts)
		{
			StringBuilder stringBuilder = new StringBuilder(" ");
			FtpServerUtil.AppendFacts(item, facts, stringBuilder);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Facts present in facts are written in AllFacts order, then a space and the name. Type
		/// writes file, dir, or OS.unix=blk for any other item type. Modify and Create are
		/// converted to UTC and passed with a yyyyMMddHHmmss pattern. Size is skipped for
		/// directories. Win32.ea breaks out of the switch and passes item.ccryu with an X8 pattern
		/// after 0x.
		/// </summary>
		private static void AppendFacts(nlsqz item, ogofb facts, StringBuilder sb)
		{
			for (int i = 0; i < MlstFacts.AllFacts.Length; i++)
			{
				ogofb fact = MlstFacts.AllFacts[i];
				if (MlstFacts.HasFact(facts, fact))
				{
					string name = MlstFacts.GetFactName(fact);
					switch (fact)
					{
					case (ogofb.vilhe | ogofb.lunpj):
						continue;
					case ogofb.vilhe:
						switch (item.mdbqk)
						{
						case Rebex.IO.ItemType.File:
							sb.Append("Type=file;");
							continue;
						case Rebex.IO.ItemType.Directory:
							sb.Append("Type=dir;");
							continue;
						default:
							sb.Append("Type=OS.unix=blk;");
							continue;
						}
					case ogofb.lunpj:
						yuuya.ltueg(sb, "{0}={1:yyyyMMddHHmmss};", name, item.chwee.ToUniversalTime());
						continue;
					case ogofb.acwlo:
						yuuya.ltueg(sb, "{0}={1:yyyyMMddHHmmss};", name, item.bwwon.ToUniversalTime());
						continue;
					case ogofb.iiavq:
						if (item.mdbqk == Rebex.IO.ItemType.Directory)
						{
							continue;
						}
						yuuya.ltueg(sb, "{0}={1};", name, item.nfoqo);
						continue;
					case ogofb.daofx:
						break;
					default:
						continue;
					}
					yuuya.ltueg(sb, "{0}=0x{1:X8};", name, (int)item.ccryu);
				}
			}
			sb.Append(' ');
			// A name that jwgcr.knjex accepts is appended as is; any other goes through
			// jwgcr.byhia.
			if (jwgcr.knjex(item.rmahj))
			{
				sb.Append(item.rmahj);
				return;
			}
			jwgcr.byhia(sb, item.rmahj, false);
		}

		/// <summary>
		/// Success means completed with neither yxrtr nor tadvj set. IsCanceled also counts a yxrtr
		/// task whose fdpey chain holds a cancellation, and IsTimedOut a yxrtr task whose chain
		/// holds a timeout. All three throw ArgumentNullException on a null task.
		/// </summary>
		[nrxir]
		public static bool IsSuccessful(smsua originalTask)
		{
			if (originalTask == null)
			{
				throw new ArgumentNullException("originalTask");
			}
			return originalTask.IsCompleted && !originalTask.yxrtr && !originalTask.tadvj;
		}

		[nrxir]
		public static bool IsCanceled(smsua originalTask)
		{
			if (originalTask == null)
			{
				throw new ArgumentNullException("originalTask");
			}
			return originalTask.tadvj || (originalTask.yxrtr && FtpServerUtil.ContainsCancellation(originalTask.fdpey));
		}

		[nrxir]
		public static bool IsTimedOut(smsua originalTask)
		{
			if (originalTask == null)
			{
				throw new ArgumentNullException("originalTask");
			}
			return originalTask.yxrtr && FtpServerUtil.ContainsTimeout(originalTask.fdpey);
		}

		/// <summary>
		/// Each logging helper catches everything, so a logging failure, including an
		/// InvalidCastException when writer is not a yxnba, never reaches the caller. Helpers
		/// without an area argument log under "Info".
		/// </summary>
		[nrxir]
		public static void LogVerbose(xrddm writer, string message)
		{
			try
			{
				((yxnba)writer).mlxoo(Rebex.LogLevel.Verbose, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogVerbose(xrddm writer, string message, object arg)
		{
			try
			{
				probh.xikof((yxnba)writer, Rebex.LogLevel.Verbose, "Info", message, arg);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogVerboseData(xrddm writer, string message, urpyx<byte> data)
		{
			try
			{
				probh.yzefz((yxnba)writer, Rebex.LogLevel.Verbose, "Info", message, data);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogDebug(xrddm writer, string message)
		{
			try
			{
				((yxnba)writer).mlxoo(Rebex.LogLevel.Debug, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogDebug(xrddm writer, string message, object arg)
		{
			try
			{
				probh.xikof((yxnba)writer, Rebex.LogLevel.Debug, "Info", message, arg);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogDebug(xrddm writer, string message, object arg1, object arg2)
		{
			try
			{
				probh.hqvjj((yxnba)writer, Rebex.LogLevel.Debug, "Info", message, arg1, arg2);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogDebugInArea(xrddm writer, string area, string message)
		{
			try
			{
				((yxnba)writer).mlxoo(Rebex.LogLevel.Debug, area, message);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogDebugInArea(xrddm writer, string area, string message, object arg)
		{
			try
			{
				probh.xikof((yxnba)writer, Rebex.LogLevel.Debug, area, message, arg);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogInfo(xrddm writer, string message)
		{
			try
			{
				((yxnba)writer).mlxoo(Rebex.LogLevel.Info, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogInfo(xrddm writer, string message, object arg)
		{
			try
			{
				probh.xikof((yxnba)writer, Rebex.LogLevel.Info, "Info", message, arg);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogInfo(xrddm writer, string message, object arg1, object arg2)
		{
			try
			{
				probh.hqvjj((yxnba)writer, Rebex.LogLevel.Info, "Info", message, arg1, arg2);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogError(xrddm writer, string message)
		{
			try
			{
				((yxnba)writer).mlxoo(Rebex.LogLevel.Error, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void LogError(xrddm writer, string message, object arg)
		{
			try
			{
				probh.xikof((yxnba)writer, Rebex.LogLevel.Error, "Info", message, arg);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void Log(xrddm writer, Rebex.LogLevel level, string message)
		{
			try
			{
				((yxnba)writer).mlxoo(level, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		[nrxir]
		public static void Log(xrddm writer, Rebex.LogLevel level, string message, object arg)
		{
			try
			{
				probh.xikof((yxnba)writer, level, "Info", message, arg);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Does nothing unless probh.wwirj approves level for writer. With summarize set, the
		/// GetExceptionSummary text is logged unless wwirj also approves default(Rebex.LogLevel).
		/// Otherwise the full ToString is logged. Either way the exception is unwrapped first.
		/// </summary>
		[nrxir]
		public static void LogException(xrddm writer, Rebex.LogLevel level, string message, Exception exception, bool summarize = true)
		{
			try
			{
				if (probh.wwirj(writer, level))
				{
					string text = (summarize && !probh.wwirj(writer, default(Rebex.LogLevel))) ? FtpServerUtil.GetExceptionSummary(FtpServerUtil.UnwrapAggregate(exception)) : FtpServerUtil.UnwrapAggregate(exception).ToString();
					probh.xikof((yxnba)writer, level, "Info", message, text);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each entry then goes to writer under area, with its level lowered by a positive
		/// levelShift.
		/// </summary>
		[nrxir]
		public static xrddm CreateAreaLogWriter(xrddm writer, string area, int levelShift = 0)
		{
			return new FtpServerUtil.AreaLogWriter(writer, area, levelShift);
		}

		/// <summary>
		/// Both fields refer to the same writer, seen through its two logging interfaces.
		/// </summary>
		private class AreaLogWriter : xrddm, Rebex.ILogWriter, yxnba
		{
			private readonly Rebex.ILogWriter writer;

			private readonly yxnba internalWriter;

			private readonly string area;

			private readonly int levelShift;

			public AreaLogWriter(xrddm writer, string area, int levelShift)
			{
				this.writer = writer;
				this.internalWriter = writer;
				this.area = area;
				this.levelShift = levelShift;
			}

			/// <summary>
			/// Both Level getters read the wrapped writer without applying levelShift; setting this
			/// one throws.
			/// </summary>
			Rebex.LogLevel Rebex.ILogWriter.Level
			{
				get
				{
					return this.writer.Level;
				}
				set
				{
					throw new InvalidOperationException("Setting level is not supported.");
				}
			}

			Rebex.LogLevel yxnba.Level
			{
				get
				{
					return this.internalWriter.Level;
				}
			}

			/// <summary>
			/// Only a positive shift changes the level, by subtracting it from the enum's numeric
			/// value.
			/// </summary>
			private Rebex.LogLevel AdjustLevel(Rebex.LogLevel level)
			{
				if (this.levelShift > 0)
				{
					return (Rebex.LogLevel)((int)level - this.levelShift);
				}
				return level;
			}

			/// <summary>
			/// The area argument is ignored in favour of this.area, as p1 is in mlxoo and acdbz.
			/// </summary>
			public void Write(Rebex.LogLevel level, Type objectType, int objectId, string area, string message)
			{
				this.writer.Write(this.AdjustLevel(level), objectType, objectId, this.area, message);
			}

			public void Write(Rebex.LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
			{
				this.writer.Write(this.AdjustLevel(level), objectType, objectId, this.area, message, buffer, offset, length);
			}

			public void mlxoo(Rebex.LogLevel p0, string p1, string p2)
			{
				this.internalWriter.mlxoo(this.AdjustLevel(p0), this.area, p2);
			}

			public void acdbz(Rebex.LogLevel p0, string p1, string p2, byte[] p3, int p4, int p5)
			{
				this.internalWriter.acdbz(this.AdjustLevel(p0), this.area, p2, p3, p4, p5);
			}
		}
	}
}
