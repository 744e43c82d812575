/*
 * Parses and formats FTP protocol values. Wildcard patterns become regexes, and fixed-width
 * timestamps become UTC DateTime values. Extended and comma-separated address strings become an
 * IPAddress and a port. A reply code and text become one CRLF-terminated byte buffer, optionally
 * also split into per-line segments. The byte constants are the control characters that BuildReply
 * writes.
 */
using System;
using System.Buffers.Text;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace bhchn;

internal static class FtpProtocolHelper
{
	private static readonly char[] WildcardChars = new char[2] { '*', '?' };

	public const byte CarriageReturn = 13;

	public const byte LineFeed = 10;

	public const byte Space = 32;

	public const byte Hyphen = 45;

	/// <summary>
	/// A pattern with no '*' or '?' returns false and a null regex. Otherwise the escaped pattern
	/// has two tokens replaced and is wrapped in a fixed prefix and suffix, and the regex ignores
	/// case.
	/// </summary>
	public static bool TryCreateWildcardRegex(string pattern, out Regex regex)
	{
		if (pattern.IndexOfAny(WildcardChars) >= 0)
		{
			string escaped = Regex.Escape(pattern).Replace(global::ca.cp(252), global::ca.cp(227)).Replace(global::ca.cp(230), global::ca.cp(18395));
			regex = new Regex(global::ca.cp(229) + escaped + global::ca.cp(235), RegexOptions.IgnoreCase);
			return true;
		}
		regex = null;
		return false;
	}

	/// <summary>
	/// Reads fixed positions: the year from chars 0-3, then month, day, hour, minute and second
	/// from two chars each. At least 14 chars are needed and anything after them is ignored.
	/// Shorter input throws ArgumentOutOfRangeException, and unparsable parts throw
	/// FormatException.
	/// </summary>
	public static DateTime ParseTimestamp(string value)
	{
		return new DateTime(int.Parse(value.Substring(0, 4)), int.Parse(value.Substring(4, 2)), int.Parse(value.Substring(6, 2)), int.Parse(value.Substring(8, 2)), int.Parse(value.Substring(10, 2)), int.Parse(value.Substring(12, 2)), DateTimeKind.Utc);
	}

	/// <summary>
	/// Splitting on '|' must give exactly five parts, so the value needs a delimiter before and
	/// after its three fields. parts[1] must match the fixed string for the family of the address
	/// in parts[2], and the port must be 1 to 65535. When false is returned late, address may
	/// already hold the parsed address.
	/// </summary>
	public static bool TryParseExtendedAddress(string value, out IPAddress address, out int port)
	{
		address = IPAddress.Any;
		port = 0;
		string[] parts = value.Split('|');
		if (parts.Length != 5 || !ipggq.chgcr(parts[1]) || !IPAddress.TryParse(parts[2], out address))
		{
			return false;
		}
		switch (address.AddressFamily)
		{
		case AddressFamily.InterNetwork:
			if (parts[1] != global::ca.cp(18415))
			{
				return false;
			}
			break;
		case AddressFamily.InterNetworkV6:
			if (parts[1] != global::ca.cp(18413))
			{
				return false;
			}
			break;
		default:
			return false;
		}
		if (!int.TryParse(parts[3], out port) || port <= 0 || port > 65535)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Needs six comma-separated parts: four address bytes, then the port's high and low byte. Each
	/// part must pass ipggq.chgcr and parse through ipggq.ixqqh to at most 255. For example, parts
	/// 4 and 5 of "4" and "1" give port 4 × 256 + 1 = 1025.
	/// </summary>
	public static bool TryParsePortAddress(string value, out IPAddress address, out int port)
	{
		address = IPAddress.Any;
		port = 0;
		string[] parts = value.Split(',');
		if (parts.Length != 6 || parts.Any((string part) => !ipggq.chgcr(part)))
		{
			return false;
		}
		for (int i = 4; i < 6; i++)
		{
			if (!ipggq.ixqqh(parts[i], out int portByte) || portByte > 255)
			{
				return false;
			}
			port <<= 8;
			port |= portByte;
		}
		long addressValue = 0L;
		// Reading from index 3 down puts parts[0] in the lowest byte, which IPAddress(long) takes
		// as the first octet. "192,168,1,2,…" builds 0x0201A8C0 and yields 192.168.1.2.
		for (int i = 3; i >= 0; i--)
		{
			if (!ipggq.ixqqh(parts[i], out int addressByte) || addressByte > 255)
			{
				return false;
			}
			addressValue <<= 8;
			addressValue |= addressByte;
		}
		address = new IPAddress(addressValue);
		return true;
	}

	public static ArraySegment<byte> FormatReply(string code, string text, Encoding encoding)
	{
		return BuildReply(code, text, encoding, out var _);
	}

	public static ArraySegment<byte>[] FormatReplyLines(string code, string text, Encoding encoding)
	{
		BuildReply(code, text, encoding, out var lines);
		return lines;
	}

	/// <summary>
	/// The first pass sizes the buffer. It counts one byte per text byte, plus for each LF one byte
	/// for the next line's leading space and one for a CR when none precedes it. It then adds the
	/// code again for the last line when there are several lines, and a final CRLF. For example,
	/// code "220" with text "a\nb" gives 4 + 3 + 2 + 3 + 2 = 14 bytes: "220-a\r\n220 b\r\n".
	/// </summary>
	private static ArraySegment<byte> BuildReply(string code, string text, Encoding encoding, out ArraySegment<byte>[] lines)
	{
		byte[] textBytes = encoding.GetBytes(text);
		byte[] codeBytes = encoding.GetBytes(code);
		int lineCount = 1;
		int size = codeBytes.Length + 1;
		for (int i = 0; i < textBytes.Length; i++)
		{
			if (textBytes[i] == 10)
			{
				if (i == 0 || textBytes[i - 1] != 13)
				{
					size++;
				}
				size++;
				lineCount++;
			}
			size++;
		}
		if (lineCount > 1)
		{
			size += codeBytes.Length;
		}
		size += 2;
		lines = new ArraySegment<byte>[lineCount];
		int lineIndex = 0;
		int lineStart = 0;
		byte[] buffer = new byte[size];
		codeBytes.CopyTo(buffer, 0);
		// A single-line reply gets a space after the code, and a multi-line reply gets a hyphen.
		buffer[codeBytes.Length] = ((lineCount == 1) ? ((byte)32) : ((byte)45));
		int position = codeBytes.Length + 1;
		int currentLine = 1;
		for (int i = 0; i < textBytes.Length; i++)
		{
			if (textBytes[i] != 10)
			{
				buffer[position++] = textBytes[i];
				continue;
			}
			// A CR already in the text before an LF is kept and not doubled, which matches the
			// sizing pass. At i = 0 the byte checked is the separator written after the code.
			if (buffer[position - 1] != 13)
			{
				buffer[position++] = 13;
			}
			buffer[position++] = 10;
			lines[lineIndex++] = new ArraySegment<byte>(buffer, lineStart, position - lineStart);
			lineStart = position;
			// Only the last line repeats the code; middle lines start with just a space.
			if (++currentLine == lineCount)
			{
				codeBytes.CopyTo(buffer, position);
				position += codeBytes.Length;
			}
			buffer[position++] = 32;
		}
		buffer[position++] = 13;
		buffer[position++] = 10;
		// All segments in lines and the returned segment share one buffer, so a write through one
		// shows in the others.
		lines[lineIndex++] = new ArraySegment<byte>(buffer, lineStart, position - lineStart);
		return new ArraySegment<byte>(buffer);
	}
}
