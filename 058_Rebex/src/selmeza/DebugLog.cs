/*
 * Debug logging helpers over Serilog's static Log, plus text and hex renderings of byte buffers.
 * Message, Format, Dump and the three Trace methods are marked Conditional("DEBUG"), so builds
 * without that symbol drop their calls, argument evaluation included. ConfigureConsole, ToText and
 * ToHexDump stay in every build. ConfigureConsole replaces the global Log.Logger, so it has to run
 * before console output is expected. Hex dumps are built slice by slice, and a small struct
 * carries the shared StringBuilder and line width through the slices.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Serilog;

namespace selmeza
{
    public static class DebugLog
    {
        [Conditional("DEBUG")]
        public static void Message(string message)
        {
            Log.Debug(message);
        }

        [Conditional("DEBUG")]
        public static void Format(
            string messageTemplate,
            params object[] propertyValues
        )
        {
            Log.Debug(messageTemplate, propertyValues);
        }

        [Conditional("DEBUG")]
        public static void Dump(Span<byte> data)
        {
            // The whole buffer is formatted at 32 bytes per line before logging, and outside DEBUG
            // this cost disappears along with the call.
            Log.Debug(ag.aw(9217), ToHexDump(data, 32));
        }

        [Conditional("DEBUG")]
        public static void Trace(
            object owner,
            string message = "",
            [CallerMemberName]
            string method = null
        )
        {
            // Null objects log a null type name instead of throwing; method is filled with the calling
            // member's name.
            Log.Debug(ag.aw(9242) + message, owner?.GetType().Name, method);
        }

        [Conditional("DEBUG")]
        public static void TraceType(
            Type ownerType,
            string message = "",
            [CallerMemberName]
            string method = null
        )
        {
            // ownerType is dereferenced directly, so here a null type throws instead of logging a
            // null name.
            Log.Debug(ag.aw(9242) + message, ownerType.Name, method);
        }

        [Conditional("DEBUG")]
        public static void TraceThread(
            object owner,
            string message = "",
            [CallerMemberName]
            string method = null
        )
        {
            // The managed thread id is passed as a third template argument, after the type name
            // and the member name.
            Log.Debug(ag.aw(9313) + message, owner?.GetType().Name, method, Thread.CurrentThread.ManagedThreadId);
        }

        public static void ConfigureConsole()
        {
            LoggerConfiguration configuration = new LoggerConfiguration();
            // MinimumLevel.Debug lets the Debug-level calls above through; Serilog's default
            // Information level would drop them.
            configuration.WriteTo.Console(outputTemplate: ag.aw(9306)).MinimumLevel.Debug();
            Log.Logger = configuration.CreateLogger();
        }

        /// <summary>
        /// Maps one byte to a printable string. Bytes 0, CR and LF each get their own replacement,
        /// and 32..126 print as their ASCII character. Other control bytes and bytes of 127 and
        /// above share one replacement.
        /// </summary>
        private static string ToPrintable(byte value)
        {
            if (value < 32)
            {
                switch (value)
                {
                    case 0:
                        return ag.aw(10132);
                    case 13:
                        return ag.aw(10128);
                    case 10:
                        return ag.aw(10220);
                    default:
                        return ag.aw(10216);
                }
            }

            if (value <= 126)
            {
                return ((char)value).ToString();
            }

            return ag.aw(10216);
        }

        public static string ToText(Span<byte> data)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                builder.Append(ToPrintable(data[i]));
                // A real line break follows the LF byte's own marker, so multi-line data keeps its
                // line structure; CR gets no break.
                if (data[i] == 10)
                {
                    builder.AppendLine();
                }
            }

            return builder.ToString();
        }

        public static string ToHexDump(
            Span<byte> data,
            int bytesPerLine = 32
        )
        {
            HexDumpState state;
            state.BytesPerLine = bytesPerLine;
            state.Builder = new StringBuilder();
            // Example: 70 bytes at 32 per line gives slices of 32, 32 and 6 bytes at offsets 0, 32
            // and 64, each appended as one output line.
            for (int offset = 0; offset < data.Length; offset += state.BytesPerLine)
            {
                Span<byte> line = data.Slice(offset, Math.Min(state.BytesPerLine, data.Length - offset));
                AppendHexLine(line, ref state);
            }

            return state.Builder.ToString();
        }

        private static void AppendHexLine(
            Span<byte> line,
            ref HexDumpState state
        )
        {
            if (line.Length == 0)
            {
                return;
            }

            // The hex column always spans BytesPerLine positions, padding a short last line, so
            // the text column that follows lines up. A space is inserted before each group of 16.
            for (int i = 0; i < state.BytesPerLine; i++)
            {
                if (i % 16 == 0)
                {
                    state.Builder.Append(' ');
                }

                if (i < line.Length)
                    state.Builder.Append(line[i].ToString(ag.aw(10214)));
                else
                    state.Builder.Append(ag.aw(10219));
            }

            // The text column covers only the bytes actually present, again with a space before
            // each group of 16.
            for (int i = 0; i < line.Length; i++)
            {
                if (i % 16 == 0)
                    state.Builder.Append(' ');
                state.Builder.Append(ToPrintable(line[i]));
            }

            state.Builder.AppendLine();
        }

        /// <summary>
        /// Auto layout lets the runtime order the two fields. The struct is passed by ref, so
        /// AppendHexLine works on the caller's builder and width rather than a copy.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct HexDumpState
        {
            public StringBuilder Builder;
            public int BytesPerLine;
        }
    }
}
