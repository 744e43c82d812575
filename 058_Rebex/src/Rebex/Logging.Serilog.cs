using System;
using System.Linq;
using System.Text.RegularExpressions;
using Serilog;
using Serilog.Events;

#nullable enable

namespace Rebex;

/// <summary>
/// Serilog-based implementation of logging in Rebex.SftpServer.
/// </summary>
public class SerilogLogging : Logging.Implementation
{
	/// <summary>
	/// Matched as substrings of the message, so the second entry catches any timeout duration.
	/// </summary>
	private static readonly string[] s_transientExceptionMsgs = { "Socket has timed out after 10000 milliseconds.", "Operation timed out after " };
	/// <summary>
	/// Same array instance as the transient list, so every transient message also counts as a debug
	/// message.
	/// </summary>
	private static readonly string[] s_debugExceptionMsgs = s_transientExceptionMsgs;

	/// <summary>
	/// Group 1 is the id, its digits alone so that int.Parse below reads it, and group 2 the
	/// message text.
	/// </summary>
	private static readonly Regex s_compilerWarningRegex = new Regex(@"\w*?(?<id>\d+): (?<msg>.*)", RegexOptions.Compiled);

	/// <summary>
	/// Maps one level up, the inverse of Write: Debug gives Info, Information gives Warning, and
	/// Warning and above give Error.
	/// </summary>
	public static LogSeverity GetSeverity(LogEventLevel p0)
	{
		switch (p0)
		{
			case LogEventLevel.Verbose:
				return LogSeverity.Verbose;
			case LogEventLevel.Debug:
				return LogSeverity.Info;
			case LogEventLevel.Information:
				return LogSeverity.Warning;
			default:
				return LogSeverity.Error;
		}
	}

	/// <summary>
	/// Check whether the specified exception is transient (tcp timeout, network error...) or not.
	/// </summary>
	public static bool IsTransient(Exception p0)
	{
		return s_transientExceptionMsgs.Any(p0.Message.Contains);
	}

	/// <summary>
	/// Check whether the specified log message is transient or not.
	/// </summary>
	public static bool IsTransientMessage(string p2)
	{
		return s_transientExceptionMsgs.Any(p2.Contains);
	}

	public static bool IsDebugMessage(string p2)
	{
		return s_debugExceptionMsgs.Any(p2.Contains);
	}

	public static bool IsDebug(Exception p0)
	{
		return s_debugExceptionMsgs.Any(p0.Message.Contains);
	}

	/// <summary>
	/// Template text is escaped so braces in library messages are not taken as Serilog properties.
	/// </summary>
	private void WriteToLog(LogEventLevel p0, string p1)
    {
        var match = s_compilerWarningRegex.Match(p1);
		if (match.Success)
		{
			Log.Write(p0, (Exception?)null, global::ag.UC("HString.pbPrefix") + LogText.EscapeTemplate(match.Groups[2].Value), int.Parse(match.Groups[1].Value));
			return;
		}

		Log.Write(p0, (Exception?)null, LogText.EscapeTemplate(p1));
	}

	/// <summary>
	/// Each library severity is written one Serilog level lower, e.g. Warning becomes Information.
	/// </summary>
	public override void Write(LogSeverity p0, Type p1, int p2, string p3, string p4)
	{
		switch (p0)
		{
			case LogSeverity.Verbose:
				WriteToLog(LogEventLevel.Verbose, p4);
				break;
			case LogSeverity.Debug:
			case LogSeverity.Info:
				WriteToLog(LogEventLevel.Debug, p4);
				break;
			case LogSeverity.Warning:
				WriteToLog(LogEventLevel.Information, p4);
				break;
			case LogSeverity.Error:
				// eat known error
				if (p1 == typeof(Logging) && p4.Contains(global::ag.UC("HString.fiError")))
				{
					WriteToLog(LogEventLevel.Warning, global::ag.UC("HString.fiError"));
					return;
				}

				// Checked before the transient case, and since both lists are the same array,
				// transient errors are dropped here and never reach the Warning branch.
				if (IsDebugMessage(p4))
					return;

				if (IsTransientMessage(p4))
				{
					WriteToLog(LogEventLevel.Warning, p4);
					break;
				}

				WriteToLog(LogEventLevel.Error, p4);
				break;
			default:
				WriteToLog(LogEventLevel.Information, p4);
				break;
		}
	}
}
