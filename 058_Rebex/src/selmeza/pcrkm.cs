/*
 * Holds an attached message as its text, optional arguments and a cpkia kind, and renders it to a
 * Serilog logger or to a Spectre console. Each kind takes its own path. zhjbr is a Serilog
 * template with arguments, while xqmhu and rtmng are single strings passed through cjwmh helpers.
 * Any other kind throws NotSupportedException in both renderers.
 */
#nullable disable

using Serilog;
using Spectre.Console;
using System;

namespace selmeza
{
    /// <summary>
    /// Message attached to an exception, rendered to a log or to an ANSI console.
    /// </summary>
    public class pcrkm
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string messageText;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly object[] messageArgs;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly cpkia messageFormat;

        public pcrkm(cpkia format, string message, object[] args = null)
        {
            // The message text must not be null, but args may be, as in the rtmng messages built
            // by aetlv.
            messageText = message ??
                throw new ArgumentNullException(global::ag.aw(8342));
            messageFormat = format;
            messageArgs = args;
        }

        public string dfojk => messageText;
        public object[] kxpkg => messageArgs;
        public cpkia ztiio => messageFormat;

        public void lvjxt(ILogger logger)
        {
            switch (ztiio)
            {
                case cpkia.xqmhu:
                    logger.Error(cjwmh.altqv(dfojk));
                    break;
                case cpkia.zhjbr:
                    // The text is parsed as a Serilog message template with kxpkg as its property
                    // values, rather than logged verbatim.
                    logger.Error(dfojk, kxpkg);
                    break;
                case cpkia.rtmng:
                    logger.Error(cjwmh.altqv(cjwmh.fxklh(dfojk)));
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public void spbnq(IAnsiConsole console)
        {
            void WriteMarkupLine(string text)
            {
                // Every console line is wrapped between two fixed markup strings, so the text must
                // be valid Spectre markup for MarkupLine to render it.
                console.MarkupLine(global::ag.aw(8430) + text + global::ag.aw(8420));
            }

            switch (ztiio)
            {
                case cpkia.rtmng:
                    // rtmng text is written unchanged because aetlv callers store markup, or text
                    // already escaped as in bpjep.
                    WriteMarkupLine(dfojk);
                    break;
                case cpkia.xqmhu:
                    WriteMarkupLine(cjwmh.tdcvq(dfojk));
                    break;
                case cpkia.zhjbr:
                    // The template is first merged with its arguments by cjwmh.xxvvp, then passed
                    // through tdcvq like xqmhu text.
                    WriteMarkupLine(cjwmh.tdcvq(cjwmh.xxvvp(dfojk, kxpkg)));
                    break;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
