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
    /// Calls to these methods are removed entirely unless DEBUG is defined, including evaluation of
    /// their arguments.
    /// </summary>
    [Conditional("DEBUG")]
    public static void Information(string p2) => Log.Debug(p2);
    [Conditional("DEBUG")]
    public static void Information(string p0, params object?[] p1) => Log.Debug(p0, p1);

    [Conditional("DEBUG")]
    public static void DebugBytes(Span<byte> p0)
    {
        Log.Debug(global::ag.UC("HString.fiDebugBytes"), DebugBytes(p0, 32));
    }

    [Conditional("DEBUG")]
    public static void Ctor(object? p0, string p1 = "", [CallerMemberName] string? p2 = null) => Log.Debug(global::ag.UC("HString.fiCtor") + p1, p0?.GetType().Name, p2);
    [Conditional("DEBUG")]
    public static void TypeCtor(Type p0, string p1 = "", [CallerMemberName] string? p2 = null) => Log.Debug(global::ag.UC("HString.fiCtor") + p1, p0.Name, p2);
    [Conditional("DEBUG")]
    public static void Setup(object? p0, string p1 = "", [CallerMemberName] string? p2 = null) => Log.Debug(global::ag.UC("HString.fiSetup") + p1, p0?.GetType().Name, p2, Thread.CurrentThread.ManagedThreadId);

    /// <summary>
    /// The sink accepts Verbose, but the logger minimum of Debug still filters out Verbose events.
    /// </summary>
    public static void ConfigureConsole()
	{
        var configuration = new LoggerConfiguration();

        var configured = configuration.WriteTo.Console(LogEventLevel.Verbose,
            global::ag.UC("HString.fiOutputTemplate"))
            .MinimumLevel
            .Debug();

        Log.Logger = configured.CreateLogger();
    }

	/// <summary>
	/// Maps a byte to a single visible token: NUL becomes the NUL control picture, CR and LF get
	/// their own markers, printable ASCII 32 to 126 appears as is, and all else is a placeholder.
	/// </summary>
	private static string RenderChar(byte p0)
	{
		string value;
		switch (p0) // \t == 9, \n == 10, \r == 13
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
				if (p0 >= 32 && p0 < 127) //all other usable chars range
					value = ((char)p0).ToString();
				else
					value = global::ag.UC("HString.pbXX");
				break;
		}

		return value;
	}

	/// <summary>
	///		Render whole byte array as string
	/// </summary>
	public static string RenderText(Span<byte> p0)
	{
		var sb = new StringBuilder();

		for (var i = 0; i < p0.Length; i++)
		{
			sb.Append(RenderChar(p0[i]));
			// A line break follows the LF marker, so the rendered text keeps the original line
			// structure.
			if (p0[i] == 0x0a)
			{
				sb.AppendLine();
			}
		}

		return sb.ToString();
	}

	/// <summary>
	///		Render the byte array p0 as a hex dump
	/// </summary>
	/// <param name="p0">byte array to debug</param>
	/// <param name="p1">number of bytes per line</param>
	public static string DebugBytes(Span<byte> p0, int p1 = 32)
	{
		var state = new HexDumpState { Width = p1, Builder = new StringBuilder() };

		for (int i = 0; i < p0.Length; i += state.Width)
			AppendHexLine(p0.Slice(i, Math.Min(state.Width, p0.Length - i)), ref state);

		return state.Builder.ToString();
	}

	private static void AppendHexLine(Span<byte> p0, ref HexDumpState p1)
	{
		if (p0.Length == 0) return;

		for (var c = 0; c < p1.Width; c++)
		{
			// indent by additional space
			if (c % 16 == 0)
				p1.Builder.Append(' ');

			p1.Builder.Append(c < p0.Length
				? p0[c].ToString(global::ag.UC("HString.fiFormatX2"))
				: global::ag.UC("HString.fiXX"));
		}

		for (var c = 0; c < p0.Length; c++)
		{
			if (c % 16 == 0)
				p1.Builder.Append(' ');

			var _c = RenderChar(p0[c]);
			p1.Builder.Append(_c);
		}

		p1.Builder.AppendLine();
	}

	[StructLayout(LayoutKind.Auto)]
	private struct HexDumpState
	{
		public StringBuilder Builder;
		public int Width;
	}
}
