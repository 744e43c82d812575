using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using Serilog;

namespace przdo;

/// <summary>
/// Debug logging helpers
/// Only do anything when build as Debug
/// </summary>
public static class DebugLog
{
	/// <summary>
	/// Calls to these methods, arguments included, are removed from non-Debug builds, so arguments
	/// must not carry side effects the program relies on.
	/// </summary>
	[Conditional("DEBUG")]
	public static void Write(string message)
		=> Log.Debug(message);

	[Conditional("DEBUG")]
	public static void WriteFormat(string template, params object?[] args)
		=> Log.Debug(template, args);

	[Conditional("DEBUG")]
	public static void WriteBytes(Span<byte> data)
		=> Log.Debug(af.av(3826), ToHexDump(data));

	[Conditional("DEBUG")]
	public static void WriteObject(object? value, string suffix = "", [CallerMemberName] string? caller = null)
		=> Log.Debug(af.av(3835)+suffix, value?.GetType().Name, caller);
	[Conditional("DEBUG")]
	public static void WriteType(Type type, string suffix = "", [CallerMemberName] string? caller = null)
		=> Log.Debug(af.av(3835)+suffix, type.Name, caller);

	/// <summary>
	/// Also logs the managed thread id, to tell apart calls made on different threads.
	/// </summary>
	[Conditional("DEBUG")]
	public static void WriteObjectOnThread(object? value, string suffix = "", [CallerMemberName] string? caller = null)
		=> Log.Debug(af.av(3794)+suffix, value?.GetType().Name, caller, System.Threading.Thread.CurrentThread.ManagedThreadId);

	/// <summary>
	/// Call from main entry point
	/// </summary>
	public static void InitConsole()
		=> Log.Logger = new LoggerConfiguration()
				.WriteTo.Console(outputTemplate: af.av(3771))
				.MinimumLevel.Debug()
				.CreateLogger();

	/// <summary>
	/// Maps 0x00, LF and CR to their own markers and any other control or non-ASCII byte to a
	/// shared one, so the output never holds raw control characters.
	/// </summary>
	private static string ToPrintable(byte c)
		=> c switch
		{
			0x0 => af.av(3709),
			0xa => af.av(3685),
			0xd => af.av(3681),
			< 0x20 or > 0x7e => af.av(3689),
			var ch => ((char)ch).ToString()
		};

	/// <summary>
	/// Every LF byte gets its marker and then a real line break, so the text keeps the data's line
	/// layout.
	/// </summary>
	public static string ToText(Span<byte> data)
	{
		StringBuilder sb = new StringBuilder();

		for (int i = 0; i < data.Length; i++)
		{
			sb.Append(ToPrintable(data[i]));

			if (data[i] == 0x0a)
			{
				sb.AppendLine();
			}
		}

		return sb.ToString();
	}

	/// <summary>
	/// Each output line covers bytesPerLine bytes, hex first and then printable text; a 40-byte
	/// buffer at 32 per line gives one full line and one of 8 bytes.
	/// </summary>
	public static string ToHexDump(Span<byte> data, int bytesPerLine = 32)
	{
		StringBuilder sb = new StringBuilder();

		for (int i = 0; i < data.Length; i += bytesPerLine)
		{
			// The last chunk is cut to the bytes left, so slicing never runs past the end.
			Span<byte> chunk = data.Slice(i, Math.Min(bytesPerLine, data.Length - i));

			AppendChunk(chunk);
		}

		return sb.ToString();

		void AppendChunk(Span<byte> line)
		{
			if (line.Length == 0) return;

			// print hex values
			for (int column = 0; column < bytesPerLine; column++)
			{
				// add space at start of each 16th char
				if (column % 16 == 0) sb.Append(' ');

				// print number or empty space
				if (column < line.Length) sb.Append(line[column].ToString(af.av(3695)));
				else sb.Append(af.av(3692));
			}

			// Text is written only for real bytes, while the hex part above is padded to the full
			// width so the text column stays aligned on a short last line.
			for (int column = 0; column < line.Length; column++)
			{
				// add space at start of each 16th char
				if (column % 16 == 0) sb.Append(' ');

				// print character
				sb.Append(ToPrintable(line[column]));
			}

			sb.AppendLine();
		}
	}
}
