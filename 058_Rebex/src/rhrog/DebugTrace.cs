/*
 * Serilog helpers for debug output and byte formatting. The Write methods carry
 * Conditional("DEBUG"), so calls to them, including the evaluation of their arguments, are left
 * out of builds without the DEBUG symbol. ConfigureConsole, ToPrintableText and ToHexDump are
 * always compiled. ToHexDump cuts data into slices of bytesPerLine bytes, and AppendHexLine writes
 * each slice as a hex column followed by a printable column mapped by ToPrintable.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Serilog;

namespace rhrog
{
    public static class DebugTrace
    {
        [Conditional("DEBUG")]
        public static void Write(
            string message
        )
        => Log.Debug(message);

        [Conditional("DEBUG")]
        public static void WriteFormat(
            string template,
            params object[] values
        )
        => Log.Debug(template, values);

        [Conditional("DEBUG")]
        public static void WriteBytes(
            Span<byte> data
        )
        => Log.Debug(af.av(175), ToHexDump(data));

        /// <summary>
        /// The caller name is filled in by the compiler. Suffix is appended to the message template
        /// itself, so braces in it are read as template properties. A null source logs a null type
        /// name.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteCall(
            object source,
            string suffix = "",
            [System.Runtime.CompilerServices.CallerMemberName] string caller
                = null
        )
        {
            Serilog.Log.Debug(
                af.av(164) + suffix,
                source?.GetType().Name,
                caller
            );
        }

        /// <summary>
        /// Unlike WriteCall, type.Name is read directly, so a null type throws
        /// NullReferenceException.
        /// </summary>
        [Conditional("DEBUG")]
        public static void WriteTypeCall(
            Type type,
            string suffix = "",
            [System.Runtime.CompilerServices.CallerMemberName] string caller
                = null
        )
        {
            Serilog.Log.Debug(
                af.av(164) + suffix,
                type.Name,
                caller
            );
        }

        [Conditional("DEBUG")]
        public static void WriteThreadCall(
            object source,
            string suffix = "",
            [System.Runtime.CompilerServices.CallerMemberName] string caller
                = null
        )
        {
            Serilog.Log.Debug(
                af.av(207) + suffix,
                source?.GetType().Name,
                caller,
                Environment.CurrentManagedThreadId
            );
        }

        /// <summary>
        /// Replaces the global Log.Logger. The console sink would pass Verbose events, but
        /// MinimumLevel.Debug drops them before they reach it, so Debug is the lowest level shown.
        /// </summary>
        public static void ConfigureConsole()
        {
            Log.Logger = new LoggerConfiguration()
                .WriteTo.Console(
                    restrictedToMinimumLevel: Serilog.Events.LogEventLevel.Verbose,
                    outputTemplate: af.av(228)
                )
                .MinimumLevel.Debug()
                .CreateLogger();
        }

        /// <summary>
        /// Bytes 32 to 126 become their ASCII character. Bytes 0, 13 and 10 each get their own
        /// text, and all other bytes share one text.
        /// </summary>
        private static string ToPrintable(
            byte value
        )
        {
            return value switch
            {
                >= 32 and <= 126 => ((char)value).ToString(),
                0 => af.av(90),
                13 => af.av(94),
                10 => af.av(82),
                _ => af.av(86),
            };
        }

        public static string ToPrintableText(
            Span<byte> data
        )
        {
            var builder = new StringBuilder();

            for (var i = 0; i < data.Length; i++)
            {
                builder.Append(ToPrintable(data[i]));
                // Byte 10 is written as its mapped text and then followed by a real line break, so
                // output lines follow the input's lines.
                if (data[i] == 10)
                {
                    builder.AppendLine();
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// bytesPerLine must be positive, or the index never advances. Example: 40 bytes at the
        /// default of 32 give two slices, of 32 and 8 bytes.
        /// </summary>
        public static string ToHexDump(
            Span<byte> data,
            int bytesPerLine = 32
        )
        {
            var state = new HexDumpState
            {
                Builder = new StringBuilder(),
                BytesPerLine = bytesPerLine,
            };

            for (var i = 0; i < data.Length; i += state.BytesPerLine)
            {
                Span<byte> line = data.Slice(
                    i,
                    Math.Min(state.BytesPerLine, data.Length - i)
                );

                AppendHexLine(line, ref state);
            }

            return state.Builder.ToString();
        }

        [StructLayout(LayoutKind.Auto)]
        private struct HexDumpState
        {
            public StringBuilder Builder;
            public int BytesPerLine;
        }

        /// <summary>
        /// The hex loop always runs BytesPerLine positions and pads missing bytes, so a short last
        /// line keeps the printable column aligned, and a space goes before each group of sixteen.
        /// For an 8-byte slice at 32 per line, this writes 8 hex values, 24 pads and 2 group
        /// spaces, then one space and 8 printable items. An empty slice writes nothing, not even a
        /// line break.
        /// </summary>
        private static void AppendHexLine(
            Span<byte> line,
            ref HexDumpState state
        )
        {
            if (line.Length == 0)
            {
                return;
            }

            int i;

            for (i = 0; i < state.BytesPerLine; i++)
            {
                if (i % 16 == 0)
                {
                    state.Builder.Append(' ');
                }

                if (i < line.Length)
                {
                    state.Builder.Append(line[i].ToString(af.av(72)));
                }
                else
                {
                    state.Builder.Append(af.av(85));
                }
            }

            for (i = 0; i < line.Length; i++)
            {
                if (i % 16 == 0)
                {
                    state.Builder.Append(' ');
                }

                string printable = ToPrintable(line[i]);
                state.Builder.Append(printable);
            }

            state.Builder.AppendLine();
        }
    }
}
