/*
 * Formats bytes for debug output and writes debug-only messages to the global Serilog logger.
 * DebugBytes cuts a span into rows of Width bytes. AppendHexLine writes each row as a hex column
 * and then a text column, rendering each byte with RenderChar. ConfigureConsole has to run first
 * for these messages to reach the console.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Serilog;
using Serilog.Events;
using System.Text;
using System.Threading;

#nullable enable

namespace Rebex;

/// <summary>
///		Console/Debug logging.
/// </summary>
public static class ConsoleLogging
{
    /// <summary>
    /// With [Conditional("DEBUG")], every call is removed from builds where DEBUG is undefined, and
    /// so is the evaluation of its arguments.
    /// </summary>
    [Conditional("DEBUG")]
    public static void Information(string message) => Log.Debug(message);
    [Conditional("DEBUG")]
    public static void Information(string messageTemplate, params object?[] propertyValues) => Log.Debug(messageTemplate, propertyValues);

    [Conditional("DEBUG")]
    public static void DebugBytes(Span<byte> data)
    {
        // Calls the two-argument overload with 32 bytes per row and logs the dump as a template
        // property.
        Log.Debug(global::ag.UC("HString.fiDebugBytes"), DebugBytes(data, 32));
    }

    /// <summary>
    /// The owner's type name and the calling member, supplied through CallerMemberName, become
    /// template properties; message is appended to the template text.
    /// </summary>
    [Conditional("DEBUG")]
    public static void Ctor(object? owner, string message = "", [CallerMemberName] string? method = null) => Log.Debug(global::ag.UC("HString.fiCtor") + message, owner?.GetType().Name, method);
    [Conditional("DEBUG")]
    public static void TypeCtor(Type ownerType, string message = "", [CallerMemberName] string? method = null) => Log.Debug(global::ag.UC("HString.fiCtor") + message, ownerType.Name, method);
    /// <summary>
    /// Adds the current managed thread id as a third property.
    /// </summary>
    [Conditional("DEBUG")]
    public static void Setup(object? owner, string message = "", [CallerMemberName] string? method = null) => Log.Debug(global::ag.UC("HString.fiSetup") + message, owner?.GetType().Name, method, Thread.CurrentThread.ManagedThreadId);

    public static void ConfigureConsole()
	{
        var configuration = new LoggerConfiguration();

        // The sink accepts Verbose, but MinimumLevel.Debug drops Verbose events before they reach
        // it.
        var configured = configuration.WriteTo.Console(LogEventLevel.Verbose,
            global::ag.UC("HString.fiOutputTemplate"))
            .MinimumLevel
            .Debug();

        Log.Logger = configured.CreateLogger();
    }

	private static string RenderChar(byte byteValue)
	{
		string value;
		switch (byteValue) // \t == 9, \n == 10, \r == 13
		{
			case 0:
				value = "\u2400";
				break;
			case 13:
				value = global::ag.UC("HString.fiCarriageReturn");
				break;
			case 10:
				value = global::ag.UC("HString.fiLineFeed");
				break;
			default:
				// Printable ASCII (32 to 126) is shown as itself; any other byte, including tab,
				// gets one fixed placeholder.
				if (byteValue >= 32 && byteValue < 127) //all other usable chars range
					value = ((char)byteValue).ToString();
				else
					value = global::ag.UC("HString.pbXX");
				break;
		}

		return value;
	}

	/// <summary>
	///		Render whole byte array as string
	/// </summary>
	public static string RenderText(Span<byte> data)
	{
		var sb = new StringBuilder();

		for (var i = 0; i < data.Length; i++)
		{
			sb.Append(RenderChar(data[i]));
			// A real line break follows each rendered line feed, so the output keeps the data's
			// line layout.
			if (data[i] == 0x0a)
			{
				sb.AppendLine();
			}
		}

		return sb.ToString();
	}

	/// <summary>
	///		Render the byte array data as a hex dump
	/// </summary>
	/// <param name="data">byte array to debug</param>
	/// <param name="width">number of bytes per line</param>
	public static string DebugBytes(Span<byte> data, int width = 32)
	{
		var state = new HexDumpState { Width = width, Builder = new StringBuilder() };

		// For example, 40 bytes at width 32 give a 32-byte slice at 0 and an 8-byte slice at 32.
		for (int i = 0; i < data.Length; i += state.Width)
			AppendHexLine(data.Slice(i, Math.Min(state.Width, data.Length - i)), ref state);

		return state.Builder.ToString();
	}

	private static void AppendHexLine(Span<byte> line, ref HexDumpState state)
	{
		if (line.Length == 0) return;

		// Loops over the full Width rather than the slice length, so a short last row is padded
		// and its text column lines up with full rows.
		for (var c = 0; c < state.Width; c++)
		{
			// indent by additional space
			if (c % 16 == 0)
				state.Builder.Append(' ');

			state.Builder.Append(c < line.Length
				? line[c].ToString(global::ag.UC("HString.fiFormatX2"))
				: global::ag.UC("HString.fiXX"));
		}

		for (var c = 0; c < line.Length; c++)
		{
			if (c % 16 == 0)
				state.Builder.Append(' ');

			state.Builder.Append(RenderChar(line[c]));
		}

		state.Builder.AppendLine();
	}

	[StructLayout(LayoutKind.Auto)]
	private struct HexDumpState
	{
		public StringBuilder Builder;
		public int Width;
	}
}
