/*
 * Routes Rebex log output into Serilog. AppendLog lowers each Rebex level by one step (Info to
 * Debug, Warning to Information), downgrades or drops errors whose text matches known
 * connection-close reasons, and hands everything else to LogScreen. LogScreen lifts a leading
 * "[number]" object id out of the message into a structured ObjectId property. The static helpers
 * test messages or exceptions against the same close-reason list.
 */
using Serilog.Events;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Rebex.SftpServer.Logging
{
    public class RebexLogger : BaseLogger
    {
        // Connection close reasons we want to treat as non-actionable/transient.
        private static readonly string[] BenignCloseReasons =
        {
            "Connection closed by peer.",
            "Keep-alive timeout exceeded."
        };

        private static readonly string[] HandledUserAuthFailures = BenignCloseReasons;

        /// <summary>
        /// Matches a message such as "[12] Session closed", giving 12 as group 1 and the text as
        /// group 2. Because . does not match a newline, a message with a line break inside it does
        /// not match.
        /// </summary>
        private static readonly Regex LogMessageRegex = new Regex(@"^\[(\d+)\]\s+(.+)$", RegexOptions.Compiled);

        /// <summary>
        /// This is the reverse of AppendLog's mapping: Serilog Debug becomes Rebex Info and
        /// Information becomes Warning, while Warning, Error, Fatal and any other value fall to
        /// Error.
        /// </summary>
        public static LogLevel RebexLogLevel(Serilog.Events.LogEventLevel logLevel)
        {
            switch (logLevel)
            {
                case LogEventLevel.Verbose:
                    return LogLevel.Verbose;
                case LogEventLevel.Debug:
                    return LogLevel.Info;
                case LogEventLevel.Information:
                    return LogLevel.Warning;
                default:
                    return LogLevel.Error;
            }
        }

        public static bool IsBenignConnectionCloseFault(Exception ex)
        {
            return BenignCloseReasons.Any(x => ex.Message.Contains(x));
        }

        public static bool IsBenignSocketDisposeDuringAuth(string message)
        {
            return BenignCloseReasons.Any(message.Contains);
        }

        public static bool IsHandledUserAuthFailure(string message)
        {
            return HandledUserAuthFailures.Any(message.Contains);
        }

        public static bool IsHandledUserAuthFailure(Exception ex)
        {
            return HandledUserAuthFailures.Any(ex.Message.Contains);
        }

        public override void AppendLog(LogLevel logEvent, Type callerType, int context, string area,
            string messageText)
        {
            switch (logEvent)
            {
                case LogLevel.Verbose:
                    LogScreen(LogEventLevel.Verbose, messageText);
                    break;
                case LogLevel.Debug:
                case LogLevel.Info:
                    LogScreen(LogEventLevel.Debug, messageText);
                    break;
                case LogLevel.Warning:
                    LogScreen(LogEventLevel.Information, messageText);
                    break;
                case LogLevel.Error:
                    // A forcibly closed connection reported by a ServerSession is logged as a
                    // warning with only the fixed sentence, and the rest of the error text is
                    // dropped.
                    if (callerType == typeof(ServerSession) &&
                        messageText.Contains("An existing connection was forcibly closed by the remote host."))
                    {
                        LogScreen(LogEventLevel.Warning, "An existing connection was forcibly closed by the remote host.");
                        break;
                    }

                    // Errors whose text contains one of the listed close reasons are not logged at
                    // all.
                    if (IsHandledUserAuthFailure(messageText))
                        break;

                    if (IsBenignSocketDisposeDuringAuth(messageText))
                    {
                        LogScreen(LogEventLevel.Warning, messageText);
                        break;
                    }

                    LogScreen(LogEventLevel.Error, messageText);
                    break;
                default:
                    LogScreen(LogEventLevel.Information, messageText);
                    break;
            }
        }

        private void LogScreen(LogEventLevel logLevel, string message)
        {
            var match = LogMessageRegex.Match(message);
            while (match.Success)
            {
                // The numeric id becomes the ObjectId property. The loop returns on its first
                // pass, so it works as an if.
                Serilog.Log.Write(logLevel, (Exception?)null,
                    "[Rebex] [{ObjectId}] " + LogText.ReplaceCharacters(match.Groups[2].Value),
                    int.Parse(match.Groups[1].Value));
                return;
            }

            Serilog.Log.Write(logLevel, (Exception?)null, LogText.ReplaceCharacters(message));
        }
    }
}
