/*
 * Passes the server's log messages on to Serilog, mapping zebow levels to Serilog levels. Error
 * messages whose text contains known marker strings are lowered to Warning or dropped. Messages
 * that match messagePattern are rewritten so that their numeric part becomes a Serilog property.
 * The static marker checks are public, so callers can test exception messages or text excerpts in
 * the same way.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Serilog.Events;

namespace brjca
{
    public class huoay : mebbl
    {
        private static readonly string[] warningMarkers = new[] { g.w(19515), g.w(19459) };

        private static readonly string[] ignoredMarkers = warningMarkers;
        private static readonly Regex messagePattern = new Regex(g.w(19481), RegexOptions.Compiled);

        public static bool lusjf(Exception ex) { var exMsg = ex.Message; return warningMarkers.Any(exMsg.Contains); }

        public static bool hfbcj(string excerpt) { return warningMarkers.Any(excerpt.Contains); }

        public static bool mjtom(string excerpt) { return ignoredMarkers.Any(excerpt.Contains); }

        public static bool itkah(Exception ex) { return ignoredMarkers.Any(ex.Message.Contains); }

        private void Write(LogEventLevel serilogLogLevel, string message)
        {
            var m = messagePattern.Match(message);
            if (m.Success)
            {
                // Group 1 is parsed as an int and passed as the single property value. Group 2,
                // after jnlly.xcuvl, is appended to a fixed prefix to form the message template.
                Serilog.Log.Write(serilogLogLevel, null, g.w(29376) + jnlly.xcuvl(m.Groups[2].Value), int.Parse(m.Groups[1].Value));
            }
            else Serilog.Log.Write(serilogLogLevel, null, jnlly.xcuvl(message));
        }

        public override void raojc(zebow level, Type source, int threadId, string key, string text)
        {
            switch (level)
            {
                // All maps to Verbose, the lowest Serilog level, while Verbose and Debug both
                // collapse to Debug.
                case zebow.All:
                    Write(LogEventLevel.Verbose, text);
                    break;
                case zebow.Verbose:
                case zebow.Debug:
                    Write(LogEventLevel.Debug, text);
                    break;
                case zebow.Error:
                    // For Error messages from rvbkq that contain this marker, only the marker
                    // itself is written, at Warning, in place of the full text.
                    if (source == typeof(rvbkq) && text.Contains(g.w(19704))) { Write(LogEventLevel.Warning, g.w(19704)); }
                    else if (mjtom(text)) { }
                    else if (hfbcj(text))
                    {
                        Write(LogEventLevel.Warning, text);
                        break;
                    }
                    else
                    {
                        Write(LogEventLevel.Error, text);
                        break;
                    }

                    break;
                case zebow.Info:
                    Write(LogEventLevel.Information, text);
                    break;
                default:
                    Write(LogEventLevel.Information, text);
                    break;
            }
        }
    }
}
