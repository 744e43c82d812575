/*
 * Serilog helpers for debug output. The Debug overloads write through the static Log.Logger, which
 * InitDebug points at a console sink with a Debug minimum level, so output appears only once
 * InitDebug has run. Every Debug overload is marked Conditional("DEBUG"), so in other builds the
 * compiler drops the calls together with the evaluation of their arguments, while InitDebug and
 * both HexDump methods stay callable. Byte spans are formatted by HexDump, which passes each byte
 * through GetPrintableString.
 */
using Serilog;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using static System.Environment;

namespace Rebex.SftpServer.Logging
{
    public static class DebugLogger
    {
        [Conditional("DEBUG")]
        public static void Debug(string message)
        {
            Log.Debug(message);
        }

        [Conditional("DEBUG")]
        public static void Debug(string message, params object?[]? propertyValues)
        {
            Log.Debug(message, propertyValues);
        }

        [Conditional("DEBUG")]
        public static void Debug(Span<byte> bytes)
        {
            Log.Debug("{Bytes}", HexDump(bytes, 32));
        }

        /// <summary>
        /// Helper method for <see cref="Serilog"/> debug messages.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Debug(object obj, string message = "", [CallerMemberName] string method = null)
        {
            // The class name fills {ClassName}, and the caller's member name, which the compiler
            // supplies through CallerMemberName, fills the next placeholder in the message if it
            // has one. A null obj logs a null class name instead of throwing.
            Log.Debug<string?, string>("{ClassName} -> " + message, obj?.GetType().Name, method);
        }

        [Conditional("DEBUG")]
        public static void Debug(Type type,
            string message = "",
            [CallerMemberName] string method = null)
        {
            Log.Debug("{ClassName} -> " + message, type.Name, method);
        }

        [Conditional("DEBUG")]
        public static void DebugInline(object obj,
            string message = "",
            [CallerMemberName] string method = null)
        {
            // This works like the object overload but also passes the managed thread id as a third
            // property value, for a further placeholder in the message.
            Log.Debug<string?, string, int>("{ClassName} -> " + message,
                obj?.GetType().Name, method, Environment.CurrentManagedThreadId);
        }

        /// <summary>
        /// Initializes Serilog debug logging configuration.
        /// </summary>
        public static void InitDebug()
        {
            Log.Logger = new LoggerConfiguration()
                .WriteTo.Console()
                .MinimumLevel.Debug()
                .CreateLogger();
        }

        /// <summary>
        /// Replaces control characters that could be unsafe in user-supplied data, especially log messages.
        /// </summary>
        private static string GetPrintableString(byte b)
        {
            #region Return

            // Printable ASCII from 32 to 126 is kept as is, and NUL, CR and LF become
            // two-character escapes. Any other byte, including tab and bytes above 126, becomes a
            // dot.
            return b switch
            {
                >= 32 and <= 126 => ((char)b).ToString(),
                0 => "\\0",
                (byte)'\r' => "\\r",
                (byte)'\n' => "\\n",
                _ => "."
            };

            #endregion
        }

        /// <summary>
        /// Dumps binary data as a string of printable values.
        /// </summary>
        public static string HexDump(Span<byte> data)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < data.Length; i++)
            {
                sb.Append(GetPrintableString(data[i]));

                // After an LF byte, which was already written as the escape \n, a real line break
                // is added, so the bytes a, LF, b give "a\n", a newline, then "b".
                var isEndLine = data[i] == (byte)'\n';

                if (isEndLine)
                    sb.AppendLine();
            }

            return sb.ToString();
        }

        public static string HexDump(Span<byte> data, int bytesPerLine = 32)
        {
            var result = new StringBuilder();
            for (var offset = 0; offset < data.Length; offset += bytesPerLine)
            {
                // The last slice is shorter when the length is not a multiple of bytesPerLine, so
                // 70 bytes at 32 per line give slices of 32, 32 and 6.
                var localSpan = data.Slice(offset, Math.Min(bytesPerLine, data.Length - offset));

                HexDumpLine(localSpan);
            }

            return result.ToString();

            void HexDumpLine(Span<byte> line)
            {
                if (line.Length == 0)
                    return;

                // The hex column is padded to bytesPerLine entries, with two spaces for each
                // missing byte, so the printable column of a short last line still lines up.
                for (var i = 0; i < bytesPerLine; i++)
                {
                    if (i % 16 == 0)
                        result.Append(' ');

                    if (i < line.Length)
                        result.Append(line[i].ToString(@"x2"));
                    else
                        result.Append("  ");
                }

                for (var i = 0; i < line.Length; i++)
                {
                    if (i % 16 == 0)
                        result.Append(' ');

                    var chr = GetPrintableString(line[i]);
                    result.Append(chr);
                }

                result.AppendLine();
            }
        }
    }
}
