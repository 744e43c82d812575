/*
 * Extension helpers for the FTP session code: they map session states and enum values to other
 * forms, classify exceptions and task results as timeouts or cancellations, rewrite paths and
 * format listing lines, and wrap logging calls so that no logging failure reaches the caller. The
 * exception helpers build on each other. ContainsTimeout and ContainsCancellation walk the
 * InnerException chain using IsTimeout and IsCancellation, and the task checks pass Task.Exception
 * to them. FormatMlstLine and FormatMlsdLine share FormatFacts and differ only in the leading
 * prefix. WithArea returns a wrapper that forwards each call with its own area and a shifted
 * level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Net.Servers.Ftp;

namespace bhchn;

internal static class FtpExtensions
{
	/// <summary>
	/// Groups the FtpState values of session.lqolv into ncqxc values, with several states sharing
	/// one result. Any state without a case throws the exception built by qiwnf.munwm, so a new
	/// FtpState value needs a case here.
	/// </summary>
	public static ncqxc GetSessionState(this judjd session)
	{
		switch (session.lqolv)
		{
		case FtpState.Initializing:
		case FtpState.Starting:
			return ncqxc.xhlvq;
		case FtpState.Running:
		case FtpState.WaitingForRNTO:
			return ncqxc.qvzdm;
		case FtpState.Closing:
		case FtpState.EndingSession:
			return ncqxc.riqxi;
		case FtpState.Closed:
			return ncqxc.djlgb;
		case FtpState.NegotiatingTls:
			return ncqxc.dsvyu;
		case FtpState.WaitingForPassword:
			return ncqxc.bthoo;
		default:
			throw qiwnf.munwm(global::ca.cp(233), session.lqolv, global::ca.cp(211));
		}
	}

	/// <summary>
	/// Values without a case fall back to a string that ipggq.xylsu builds from the numeric value,
	/// so undefined values do not throw.
	/// </summary>
	public static string ToDisplayString(this gyjst value)
	{
		switch (value)
		{
		case gyjst.phlua:
			return global::ca.cp(194);
		case gyjst.ajqlw:
			return global::ca.cp(196);
		case gyjst.vlame:
			return global::ca.cp(207);
		case gyjst.eypbq:
			return global::ca.cp(182);
		default:
			return ipggq.xylsu(global::ca.cp(189), (int)value);
		}
	}

	public static string ToDisplayString(this wffft value)
	{
		switch (value)
		{
		case wffft.wogcv:
			return global::ca.cp(145);
		case wffft.nutle:
			return global::ca.cp(158);
		case wffft.gwcnw:
			return global::ca.cp(135);
		default:
			return ipggq.xylsu(global::ca.cp(189), (int)value);
		}
	}

	/// <summary>
	/// Walks from the outer exception inward and writes each type name and message once. A message
	/// already seen (compared ordinally) is skipped together with its type. An outer exception
	/// wrapping an inner one with the same message therefore yields only the outer entry. A null
	/// exception gives an empty string.
	/// </summary>
	public static string GetMessageChain(this Exception exception)
	{
		StringBuilder stringBuilder = new StringBuilder();
		HashSet<string> seenMessages = new HashSet<string>(StringComparer.Ordinal);
		while (exception != null)
		{
			if (!seenMessages.Contains(exception.Message))
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(global::ca.cp(140));
				}
				stringBuilder.Append(exception.GetType().FullName);
				stringBuilder.Append(global::ca.cp(19806));
				stringBuilder.Append(exception.Message);
				seenMessages.Add(exception.Message);
			}
			exception = exception.InnerException;
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// True if this exception or any exception down its InnerException chain passes IsTimeout; null
	/// gives false. For an AggregateException only the first inner exception is followed, because
	/// InnerException returns that one.
	/// </summary>
	public static bool ContainsTimeout(this Exception exception)
	{
		while (exception != null)
		{
			if (exception.IsTimeout())
			{
				return true;
			}
			exception = exception.InnerException;
		}
		return false;
	}

	public static bool ContainsCancellation(this Exception exception)
	{
		while (exception != null)
		{
			if (exception.IsCancellation())
			{
				return true;
			}
			exception = exception.InnerException;
		}
		return false;
	}

	/// <summary>
	/// Three forms count: TimeoutException, a qinnp whose ufvju equals uetwk.djdqa, and a
	/// SocketException with SocketError.TimedOut. Only this exception is tested; ContainsTimeout is
	/// the variant that also checks the chain.
	/// </summary>
	public static bool IsTimeout(this Exception exception)
	{
		if (exception is TimeoutException)
		{
			return true;
		}
		if (exception is qinnp protocolException && protocolException.ufvju == uetwk.djdqa)
		{
			return true;
		}
		if (exception is SocketException socketException && socketException.SocketErrorCode == SocketError.TimedOut)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True for OperationCanceledException and its subclasses, TaskCanceledException included.
	/// </summary>
	public static bool IsCancellation(this Exception exception)
	{
		if (!(exception is TaskCanceledException))
		{
			return exception is OperationCanceledException;
		}
		return true;
	}

	/// <summary>
	/// Only a FtpSessionException can report handled; any other type, and null, gives false.
	/// </summary>
	public static bool IsHandledSessionException(this Exception exception)
	{
		if (exception is FtpSessionException sessionException)
		{
			return sessionException.Handled;
		}
		return false;
	}

	/// <summary>
	/// Peels off AggregateException layers that hold exactly one inner exception, so a task failure
	/// wrapping a single cause yields that cause. An aggregate with several inner exceptions, or
	/// any other type, is returned as is, and null returns null.
	/// </summary>
	public static Exception Unwrap(this Exception exception)
	{
		while (exception != null && exception.InnerException != null && exception is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
		{
			exception = aggregate.InnerException;
		}
		return exception;
	}

	/// <summary>
	/// Returns the first exception in the InnerException chain, starting with this one, that is a
	/// TException, or null when none is.
	/// </summary>
	public static TException FindException<TException>(this Exception exception) where TException : Exception
	{
		while (exception != null)
		{
			if (exception is TException result)
			{
				return result;
			}
			exception = exception.InnerException;
		}
		return default(TException);
	}

	/// <summary>
	/// Applies one fixed string replacement. EscapeQuotedPath runs this first and then a second
	/// replacement, so quoted paths get both.
	/// </summary>
	public static string EscapePath(this string path)
	{
		return path.Replace(global::ca.cp(22248), global::ca.cp(934));
	}

	public static string EscapeQuotedPath(this string path)
	{
		return path.EscapePath().Replace(global::ca.cp(118), global::ca.cp(116));
	}

	/// <summary>
	/// Delegates to onsct.vdbsm with false and 1 as fixed arguments, passing now and options
	/// through.
	/// </summary>
	public static string FormatListLine(this mtzmc item, DateTime now, bdbkn options)
	{
		return onsct.vdbsm(item, now, false, options, 1);
	}

	public static string FormatMlstLine(this mtzmc item, ozluh[] facts)
	{
		return FormatFacts(item, facts, true);
	}

	public static string FormatMlsdLine(this mtzmc item, ozluh[] facts)
	{
		return FormatFacts(item, facts, false);
	}

	/// <summary>
	/// Writes one fact per entry of facts, in array order, then a space and the item's name passed
	/// through EscapePath. GetName runs before the switch for every entry, so a fact missing from
	/// the name map throws NotSupportedException even when the switch has no case for it.
	/// withPrefix selects the MLST form, which starts with a fixed string; the MLSD form starts
	/// empty.
	/// </summary>
	private static string FormatFacts(mtzmc item, ozluh[] facts, bool withPrefix)
	{
		StringBuilder stringBuilder = (withPrefix ? new StringBuilder(global::ca.cp(18108)) : new StringBuilder());
		for (int i = 0; i < facts.Length; i++)
		{
			string factName = MlstFacts.GetName(facts[i]);
			switch (facts[i])
			{
			case ozluh.lnznv:
				gzvgh.ujhns(stringBuilder, global::ca.cp(35), factName, (int)item.eklnm);
				break;
			case ozluh.uujss:
				switch (item.bgjbk)
				{
				case ItemType.File:
					stringBuilder.Append(global::ca.cp(123));
					break;
				case ItemType.Folder:
					stringBuilder.Append(global::ca.cp(102));
					break;
				default:
					stringBuilder.Append(global::ca.cp(108));
					break;
				}
				break;
			case ozluh.yuhle:
				// Both time facts are written after ToUniversalTime, whatever kind the stored
				// value has.
				gzvgh.ujhns(stringBuilder, global::ca.cp(66), factName, item.ovjht.ToUniversalTime());
				break;
			case ozluh.oauad:
				gzvgh.ujhns(stringBuilder, global::ca.cp(66), factName, item.fiddv.ToUniversalTime());
				break;
			case ozluh.qzncl:
				// Folders get no qzncl fact at all, so a folder line simply omits it.
				if (item.bgjbk != ItemType.Folder)
				{
					gzvgh.ujhns(stringBuilder, global::ca.cp(58), factName, item.djiuo);
				}
				break;
			}
		}
		stringBuilder.Append(' ');
		stringBuilder.Append(item.swnou.EscapePath());
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Successful means completed and neither faulted nor canceled. A task still running gives
	/// false rather than throwing; a null task throws ArgumentNullException.
	/// </summary>
	public static bool IsSuccessful(this Task task)
	{
		if (task == null)
		{
			throw new ArgumentNullException(global::ca.cp(45));
		}
		if (task.IsCompleted)
		{
			if (!task.IsFaulted)
			{
				return !task.IsCanceled;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Counts a canceled task, or a faulted one whose exception chain holds a cancellation.
	/// Task.Exception is an AggregateException, so ContainsCancellation follows its first inner
	/// exception downward.
	/// </summary>
	public static bool IsCancelled(this Task task)
	{
		if (task == null)
		{
			throw new ArgumentNullException(global::ca.cp(45));
		}
		if (task.IsCanceled)
		{
			return true;
		}
		if (task.IsFaulted)
		{
			return task.Exception.ContainsCancellation();
		}
		return false;
	}

	/// <summary>
	/// Only faulted tasks are examined, so a canceled task is never reported as timed out.
	/// </summary>
	public static bool IsTimedOut(this Task task)
	{
		if (task == null)
		{
			throw new ArgumentNullException(global::ca.cp(45));
		}
		if (task.IsFaulted)
		{
			return task.Exception.ContainsTimeout();
		}
		return false;
	}

	/// <summary>
	/// Every logging helper below runs inside a catch-all, so any failure in the logger, including
	/// a failed cast of logger to tyswq, is dropped and nothing reaches the caller. The overloads
	/// without format arguments call bawfk on tyswq. The formatted ones go through ulikj with the
	/// same fixed area string.
	/// </summary>
	public static void LogVerbose(this fayrx logger, string message)
	{
		try
		{
			((tyswq)logger).bawfk(yjrkp.ezkxm, global::ca.cp(30), message);
		}
		catch (Exception)
		{
		}
	}

	public static void LogVerbose(this fayrx logger, string format, object arg)
	{
		try
		{
			ulikj.rprgl(logger, yjrkp.ezkxm, global::ca.cp(30), format, arg);
		}
		catch (Exception)
		{
		}
	}

	public static void LogVerboseData(this fayrx logger, string message, ufzen<byte> data)
	{
		try
		{
			ulikj.vxcid(logger, yjrkp.ezkxm, global::ca.cp(30), message, data);
		}
		catch (Exception)
		{
		}
	}

	public static void LogDebug(this fayrx logger, string message)
	{
		try
		{
			((tyswq)logger).bawfk(yjrkp.shlyv, global::ca.cp(30), message);
		}
		catch (Exception)
		{
		}
	}

	public static void LogDebug(this fayrx logger, string format, object arg)
	{
		try
		{
			ulikj.rprgl(logger, yjrkp.shlyv, global::ca.cp(30), format, arg);
		}
		catch (Exception)
		{
		}
	}

	public static void LogDebug(this fayrx logger, string format, object arg1, object arg2)
	{
		try
		{
			ulikj.bjrnp(logger, yjrkp.shlyv, global::ca.cp(30), format, arg1, arg2);
		}
		catch (Exception)
		{
		}
	}

	public static void LogDebugWithArea(this fayrx logger, string area, string message)
	{
		try
		{
			((tyswq)logger).bawfk(yjrkp.shlyv, area, message);
		}
		catch (Exception)
		{
		}
	}

	public static void LogDebugWithArea(this fayrx logger, string area, string format, object arg)
	{
		try
		{
			ulikj.rprgl(logger, yjrkp.shlyv, area, format, arg);
		}
		catch (Exception)
		{
		}
	}

	public static void LogInfo(this fayrx logger, string message)
	{
		try
		{
			((tyswq)logger).bawfk(yjrkp.xqynd, global::ca.cp(30), message);
		}
		catch (Exception)
		{
		}
	}

	public static void LogInfo(this fayrx logger, string format, object arg)
	{
		try
		{
			ulikj.rprgl(logger, yjrkp.xqynd, global::ca.cp(30), format, arg);
		}
		catch (Exception)
		{
		}
	}

	public static void LogInfo(this fayrx logger, string format, object arg1, object arg2)
	{
		try
		{
			ulikj.bjrnp(logger, yjrkp.xqynd, global::ca.cp(30), format, arg1, arg2);
		}
		catch (Exception)
		{
		}
	}

	public static void LogError(this fayrx logger, string message)
	{
		try
		{
			((tyswq)logger).bawfk(yjrkp.epsld, global::ca.cp(30), message);
		}
		catch (Exception)
		{
		}
	}

	public static void LogError(this fayrx logger, string format, object arg)
	{
		try
		{
			ulikj.rprgl(logger, yjrkp.epsld, global::ca.cp(30), format, arg);
		}
		catch (Exception)
		{
		}
	}

	public static void Log(this fayrx logger, yjrkp level, string message)
	{
		try
		{
			((tyswq)logger).bawfk(level, global::ca.cp(30), message);
		}
		catch (Exception)
		{
		}
	}

	public static void Log(this fayrx logger, yjrkp level, string format, object arg)
	{
		try
		{
			ulikj.rprgl(logger, level, global::ca.cp(30), format, arg);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Logs only if ulikj.trzmj reports the level enabled. With preferSummary true, the details are
	/// the short GetMessageChain text unless yjrkp.ezkxm is also enabled. In that case, as with
	/// preferSummary false, the full ToString of the unwrapped exception, stack trace included, is
	/// used. The details fill the format's single argument.
	/// </summary>
	public static void LogException(this fayrx logger, yjrkp level, string format, Exception exception, bool preferSummary = true)
	{
		try
		{
			if (ulikj.trzmj(logger, level))
			{
				string details = ((!preferSummary || ulikj.trzmj(logger, yjrkp.ezkxm)) ? exception.Unwrap().ToString() : exception.Unwrap().GetMessageChain());
				ulikj.rprgl(logger, level, global::ca.cp(30), format, details);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// The wrapper holds a reference to the given logger rather than a copy, so level changes on it
	/// show through.
	/// </summary>
	public static fayrx WithArea(this fayrx logger, string area, int levelOffset = 0)
	{
		return new AreaLogger(logger, area, levelOffset);
	}

	/// <summary>
	/// Holds one logger through two interfaces: phvaw for the calls that carry a type and id, and
	/// tyswq for the plain ones. Each call replaces the caller's area with the area given at
	/// construction and passes the level through AdjustLevel.
	/// </summary>
	private class AreaLogger : fayrx, phvaw, tyswq
	{
		private readonly phvaw dataLogger;

		private readonly tyswq messageLogger;

		private readonly string area;

		private readonly int levelOffset;

		/// <summary>
		/// fayrx converts implicitly to both phvaw and tyswq, so the one logger fills both fields.
		/// </summary>
		public AreaLogger(fayrx logger, string area, int levelOffset)
		{
			dataLogger = logger;
			messageLogger = logger;
			this.area = area;
			this.levelOffset = levelOffset;
		}

		/// <summary>
		/// The level is read from the wrapped logger; setting it through the wrapper throws
		/// InvalidOperationException.
		/// </summary>
		yjrkp phvaw.qozxp
		{
			get
			{
				return dataLogger.qozxp;
			}
			set
			{
				throw new InvalidOperationException(global::ca.cp(3));
			}
		}

		yjrkp tyswq.qozxp
		{
			get
			{
				return messageLogger.qozxp;
			}
		}

		/// <summary>
		/// A positive offset is subtracted from the level's numeric value, so with offset 2 a level
		/// of value 5 is forwarded as 3. A zero or negative offset leaves the level unchanged.
		/// </summary>
		private yjrkp AdjustLevel(yjrkp level)
		{
			if (levelOffset > 0)
			{
				return level - levelOffset;
			}
			return level;
		}

		/// <summary>
		/// The area parameter is ignored here and in the other forwarding methods; the wrapper's
		/// own area is sent instead.
		/// </summary>
		public void gkwyt(yjrkp level, Type type, int id, string area, string message)
		{
			dataLogger.gkwyt(AdjustLevel(level), type, id, this.area, message);
		}

		public void gbfrh(yjrkp level, Type type, int id, string area, string message, byte[] buffer, int offset, int count)
		{
			dataLogger.gbfrh(AdjustLevel(level), type, id, this.area, message, buffer, offset, count);
		}

		public void bawfk(yjrkp level, string area, string message)
		{
			messageLogger.bawfk(AdjustLevel(level), this.area, message);
		}

		public void ehnfv(yjrkp level, string area, string message, byte[] buffer, int offset, int count)
		{
			messageLogger.ehnfv(AdjustLevel(level), this.area, message, buffer, offset, count);
		}
	}
}
