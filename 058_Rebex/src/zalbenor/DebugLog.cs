/*
 * Debug-only logging helpers over the global Serilog logger, plus text renderers for byte buffers.
 * configure installs a console logger with a Debug minimum level. The wg_ methods write Debug
 * events prefixed with the calling type and member, or with the thread id. memory_dump splits a
 * buffer into fixed-width lines, and dump_line renders each as a hex column followed by a
 * character column built with ToString.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using Serilog;
using Serilog.Events;
using Serilog.Sinks.SystemConsole.Themes;

namespace zalbenor;

public static class DebugLog
{
    private struct memory_dump_state
    {
        public StringBuilder sb;
        public int bytes_per_line;
    }

    /// <summary>
    /// Because of Conditional, calls to these methods, including the evaluation of their arguments,
    /// are dropped unless DEBUG is defined where they are called.
    /// </summary>
    [Conditional("DEBUG")]
    public static void wg_debug(string message)
    {
        Log.Debug(message);
    }

    [Conditional("DEBUG")]
    public static void wg_debug(string message, params object[] args)
    {
        Log.Debug(message, args);
    }

    [Conditional("DEBUG")]
    public static void wg_memory_dump(Span<byte> buffer)
    {
        Log.Debug("{Buffer}", memory_dump(buffer));
    }

    [Conditional("DEBUG")]
    public static void wg_msg(object owner, string message = "", [CallerMemberName] string? method = default)
    {
        // The :l format writes the names without quotes. A null owner gives a null type name.
        Log.Debug("[{Type:l}.{Member:l}] " + message, owner?.GetType().Name, method);
    }

    [Conditional("DEBUG")]
    public static void wg_msg(Type type, string message = "", [CallerMemberName] string? method = default)
    {
        Log.Debug("[{Type:l}.{Member:l}] " + message, type.Name, method);
    }

    [Conditional("DEBUG")]
    public static void wg_msg_thread(object owner, string message = "", [CallerMemberName] string? method = default)
    {
        Log.Debug("[{Type:l}.{Member:l}] Thread #{Thread}: " + message, owner?.GetType().Name, method, Thread.CurrentThread.ManagedThreadId);
    }

    public static void configure()
    {
        // Create a new LoggerConfiguration used to set up the logger
        var configuration = new LoggerConfiguration();

        // The sink accepts Verbose, but MinimumLevel.Debug filters Verbose events out before they
        // reach it.
        configuration
            .WriteTo.Console(
                LogEventLevel.Verbose,
                "{Timestamp:HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}")
            .MinimumLevel.Debug();

        // Create the logger
        Log.Logger = configuration.CreateLogger();
    }

    /// <summary>
    /// Printable ASCII from 32 to 126 is shown as itself, NUL, CR and LF as control pictures, and
    /// any other byte as a single placeholder mark.
    /// </summary>
    private static string ToString(byte b)
    {
        return b switch
        {
            >= 32 and < 127 => ((char)b).ToString(),
            0 => "␀",
            13 => "␍",
            10 => "␊",
            _ => "˟"
        };
    }

    public static string dump_string(Span<byte> buffer)
    {
        var str = new StringBuilder();
        for (var i = 0; i < buffer.Length; i++)
        {
            str.Append(ToString(buffer[i]));
            // A line break follows each LF byte, so the bytes "A", CR, LF render as "A␍␊" followed
            // by a new line.
            if (buffer[i] == 10) str.AppendLine();
        }

        return str.ToString();
    }

    public static string memory_dump(Span<byte> buffer, int bytes_per_line = 32)
    {
        var dump = new memory_dump_state { sb = new StringBuilder(), bytes_per_line = bytes_per_line };

        // The buffer is cut into chunks of bytes_per_line; with the default 32, a 40-byte buffer
        // gives one 32-byte line and one 8-byte line, and an empty buffer gives an empty string.
        for (var i = 0; i < buffer.Length; i += dump.bytes_per_line)
        {
            dump_line(buffer.Slice(i, Math.Min(dump.bytes_per_line, buffer.Length - i)), ref dump);
        }

        return dump.sb.ToString();
    }

    private static void dump_line(Span<byte> buffer, ref memory_dump_state dump)
    {
        if (buffer.Length == 0)
            return;

        // hex
        for (var i = 0; i < dump.bytes_per_line; i++)
        {
            if (i % 16 == 0) dump.sb.Append(' ');

            // Missing bytes of a short last line are padded with two spaces each, so its character
            // column lines up; an 8-byte line gets 48 spaces.
            if (i >= buffer.Length)
                dump.sb.Append("  ");
            else
                dump.sb.Append(buffer[i].ToString("x2"));
        }

        // ascii
        for (var i = 0; i < buffer.Length; i++)
        {
            if (i % 16 == 0) dump.sb.Append(' ');

            dump.sb.Append(ToString(buffer[i]));
        }

        dump.sb.AppendLine();
    }
}
