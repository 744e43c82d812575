/*
 * Receives Rebex log records through WriteRecord and writes them as events on the global Serilog
 * logger. Each Rebex level is mapped to a Serilog level. For errors, an SslStream forced-close
 * message becomes a fixed warning, texts matched by Ignore are dropped, and texts matched by
 * IsWarning are lowered to warnings. Log then moves a leading "Session N:" prefix into a SessionId
 * property before writing.
 */
using System;
using System.Linq;
using Serilog;
using Serilog.Events;
using System.Text.RegularExpressions;
using zalbenor.Interfaces;

namespace zalbenor;

/// <summary>
/// Handles all the logging from Rebex.
/// </summary>
public class AuditLogEventSink : ILogReceiver
{
    #region Exceptions
    /// <summary>
    /// Substrings that make IsWarning treat an error text as a warning; matching is case-sensitive
    /// and can occur anywhere in the text.
    /// </summary>
    private static readonly string[] s_whitelist =
    {
        "Authentication canceled",
        "No common",
    };

    /// <summary>
    /// Maps a Serilog level to a Rebex level, for example Verbose to Trace and Information to
    /// Warning; Warning, Error, Fatal and any other value give Error.
    /// </summary>
    public static LogLevel MapLogLevel(LogEventLevel serilogLevel)
    {
        return serilogLevel switch
        {
            LogEventLevel.Verbose => LogLevel.Trace,
            LogEventLevel.Debug => LogLevel.Info,
            LogEventLevel.Information => LogLevel.Warning,
            _ => LogLevel.Error
        };
    }

    public static bool IsWarning(Exception exception)
    {
        return s_whitelist.Any(entry => exception.Message.Contains(entry));
    }

    public static bool IsWarning(string exception)
    {
        return s_whitelist.Any(exception.Contains);
    }

    /// <summary>
    /// Skip some of the ugly trash when running on the development machine.
    /// </summary>
    public static bool Ignore(string exception)
    {
        return s_ignored.Any(exception.Contains);
    }

    /// <summary>
    /// Skip some of the ugly trash when running on the development machine.
    /// </summary>
    public static bool Ignore(Exception exception)
    {
        return s_ignored.Any(exception.Message.Contains);
    }

    private static readonly string[] s_ignored = { };
    #endregion

    /// <summary>
    /// Captures the session number and the rest of the text; for "Session 12: Connected", group 1
    /// is "12" and group 2 is "Connected".
    /// </summary>
    private static readonly Regex s_sessionParseRegex = new(@"^Session (\d+): (.+)$", RegexOptions.Compiled);

    private void Log(LogEventLevel level, string message)
    {
        var match = s_sessionParseRegex.Match(message);
        // The session number becomes the structured SessionId property, so only the remainder
        // passes through Language.Process.
        if (match.Success)
        {
            Serilog.Log.Write(level, "Session {SessionId}: " + Language.Process(match.Groups[2].Value), int.Parse(match.Groups[1].Value));
        }
        else
        {
            Serilog.Log.Write(level, Language.Process(message));
        }
    }

    public override void WriteRecord(LogLevel level, Type instanceType, int instanceHashCode, string eventName, string text)
    {
        switch (level)
        {
            case LogLevel.Trace:
                Log(LogEventLevel.Verbose, text);
                break;
            case LogLevel.Debug:
            case LogLevel.Info:
                Log(LogEventLevel.Debug, text);
                break;
            case LogLevel.Error:
                // This is checked before Ignore and IsWarning, so the forced-close message from
                // SslStream is always written as a warning with the fixed text, whatever else the
                // record contains.
                if (instanceType == typeof(SslStream) && text.Contains("An existing connection was forcibly closed by the remote host."))
                {
                    Log(LogEventLevel.Warning, "An existing connection was forcibly closed by the remote host.");
                }
                else
                {
                    if (Ignore(text)) return;
                    Log(IsWarning(text) ? LogEventLevel.Warning : LogEventLevel.Error, text);
                }

                break;
            case LogLevel.Warning:
                Log(LogEventLevel.Information, text);
                break;
            default:
                Log(LogEventLevel.Information, text);
                break;
        }
    }
}
