/*
 * Forwards messages from the qeswl logging interface to the static Serilog logger. ickal maps each
 * kkhxc level to a Serilog level. Error messages are first reclassified by their text: one cqfyy
 * message becomes a warning, messages matching a suppressed fragment are dropped, and known ones
 * become warnings. WriteEntry splits messages that match prefixedMessagePattern into an integer
 * property and text. ToLogLevel maps in the other direction.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Serilog.Events;

namespace rhrog
{
    public class SerilogLogWriter : qeswl
    {
        private static readonly string[] knownErrorFragments = { af.av(359), af.av(143) };
        /// <summary>
        /// Refers to the same array as knownErrorFragments, so both hold the same fragments.
        /// </summary>
        private static readonly string[] suppressedErrorFragments = knownErrorFragments;
        private static readonly Regex prefixedMessagePattern = new Regex(
            af.av(133),
            RegexOptions.Compiled
        );

        /// <summary>
        /// Warning, Error, Fatal and any other value all map to kkhxc.Error.
        /// </summary>
        public static kkhxc ToLogLevel(
            LogEventLevel level
        )
        {
            return level switch
            {
                LogEventLevel.Verbose => kkhxc.Verbose,
                LogEventLevel.Debug => kkhxc.Debug,
                LogEventLevel.Information => kkhxc.Info,
                _ => kkhxc.Error,
            };
        }

        /// <summary>
        /// string.Contains here is an ordinal, case-sensitive substring test against the
        /// exception's Message.
        /// </summary>
        public static bool MatchesKnownError(
            Exception error
        )
        => knownErrorFragments.Any(
            fragment => error.Message.Contains(fragment)
        );

        public static bool IsKnownErrorMessage(
            string message
        )
            => knownErrorFragments.Any(message.Contains);

        public static bool IsSuppressedMessage(
            string message
        )
            => suppressedErrorFragments.Any(message.Contains);

        public static bool IsSuppressedError(
            Exception error
        )
            => suppressedErrorFragments.Any(error.Message.Contains);

        /// <summary>
        /// When the pattern matches, group 1 is parsed with int.Parse and passed as the template's
        /// single property value, and group 2 goes through pwpxj.krxqw after a fixed prefix.
        /// int.Parse throws if that text is not a valid Int32.
        /// </summary>
        private void WriteEntry(
            LogEventLevel level,
            string message
        )
        {
            Match match = prefixedMessagePattern.Match(message);

            if (match.Success)
            {
                Serilog.Log.Write(
                    level,
                    null,
                    af.av(306) + pwpxj.krxqw(match.Groups[2].Value),
                    int.Parse(match.Groups[1].Value)
                );

                return;
            }

            Serilog.Log.Write(level, null, pwpxj.krxqw(message));
        }

        public override void ickal(
            kkhxc level,
            Type objectType,
            int objectId,
            string area,
            string message
        )
        {
            switch (level)
            {
                case kkhxc.Verbose:
                    WriteEntry(LogEventLevel.Verbose, message);
                    break;

                case kkhxc.Trace:
                case kkhxc.Debug:
                    WriteEntry(LogEventLevel.Debug, message);
                    break;

                case kkhxc.Info:
                    WriteEntry(LogEventLevel.Information, message);
                    break;

                case kkhxc.Error:
                    // Checked before suppression: any Error from a cqfyy object that contains this
                    // text is logged as a Warning with only the fixed text, and the rest of the
                    // message is dropped.
                    if (objectType == typeof(cqfyy) && message.Contains(af.av(292)))
                    {
                        WriteEntry(LogEventLevel.Warning, af.av(292));
                        break;
                    }
                    // A message containing a suppressed fragment ends here with nothing logged.
                    if (IsSuppressedMessage(message)) break;
                    if (IsKnownErrorMessage(message))
                    {
                        WriteEntry(LogEventLevel.Warning, message);
                        break;
                    }
                    WriteEntry(LogEventLevel.Error, message);
                    break;

                default:
                    WriteEntry(LogEventLevel.Information, message);
                    break;
            }
        }
    }
}
