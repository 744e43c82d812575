/*
 * Receives server log entries through tmqhe and forwards them to Serilog. tmqhe maps the server's
 * kpklv level to a Serilog level and drops some entries. WriteEntry then writes a message that
 * matches resultCodePattern as a numbered RC line, or writes it whole otherwise. In both cases
 * braces are escaped so Serilog does not read the text as a template.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Serilog;
using Serilog.Events;

namespace bravanix
{
    public class ServerLogWriter : qlkjg
    {
        private static readonly string[] errorMarkers;
        private static readonly string[] ignoredMarkers;
        private static readonly Regex resultCodePattern;

        /// <summary>
        /// Each of these four checks tests whether a message contains any marker as a plain,
        /// case-sensitive substring.
        /// </summary>
        public static bool IsErrorException(Exception n)
        {
            return errorMarkers.Any((string x) => n.Message.Contains(x));
        }

        public static bool IsError(string n)
        {
            return errorMarkers.Any(new Func<string, bool>(n.Contains));
        }

        public static bool IsIgnored(string n)
        {
            return ignoredMarkers.Any(new Func<string, bool>(n.Contains));
        }

        public static bool IsIgnoredException(Exception n)
        {
            return ignoredMarkers.Any(new Func<string, bool>(n.Message.Contains));
        }

        private void WriteEntry(LogEventLevel n, string v)
        {
            Match match = resultCodePattern.Match(v);
            if (match.Success && match.Groups[1].Success)
            {
                // Groups 1 and 2 come only from the first alternative; when the second alternative
                // matches, the message is written as plain text below. For example, "安全 12 …：denied"
                // logs "RC12: denied".
                Log.Write(n, "RC{0:d2}: " + Escape(match.Groups[2].Value), int.Parse(match.Groups[1].Value));
                return;
            }
            Log.Write(n, Escape(v));
        }

        public override void tmqhe(kpklv level, Type objectType, int objectId, string area, string message)
        {
            switch (level)
            {
                case kpklv.Verbose:
                    this.WriteEntry(LogEventLevel.Debug, message);
                    return;
                case kpklv.Debug:
                    this.WriteEntry(LogEventLevel.Debug, message);
                    return;
                case kpklv.Error:
                    // Because ignoredMarkers is the same array as errorMarkers, any Error entry
                    // that contains a marker is dropped here.
                    if (IsIgnored(message)) return;
                    if (IsError(message)) this.WriteEntry(LogEventLevel.Warning, message); else this.WriteEntry(LogEventLevel.Error, message);
                    return;
                case kpklv.Info:
                    WriteEntry(LogEventLevel.Information, message);
                    return;
                // Undefined entries are never written.
                case kpklv.Undefined: return;

                default:
                    WriteEntry(LogEventLevel.Information, message);
                    break;
            }
        }

        static ServerLogWriter()
        {
            errorMarkers = new[] { "授权的Access", "限制的访问模式" };
            // Both fields refer to one array, so IsIgnored and IsError return the same result for
            // any message.
            ignoredMarkers = errorMarkers;
            resultCodePattern = new Regex(@"(?:安全.*?(\d+).*?：\s*(.+)|安全.*?([^\.]+)\.?)", RegexOptions.Compiled);
        }

        /// <summary>
        /// Doubles each brace, so "a{b}" becomes "a{{b}}", which Serilog renders back as "a{b}"
        /// instead of treating it as a placeholder.
        /// </summary>
        internal static string Escape(string v) => v.Replace("{", "{{").Replace("}", "}}");
    }
}
