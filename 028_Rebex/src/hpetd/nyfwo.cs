/*
 * Byte constants and text helpers for an FTP control connection. The helpers turn '*'/'?'
 * wildcards into an anchored regex and parse a 14-digit UTC timestamp. They also read the
 * '|'-delimited EPRT and comma-separated PORT address arguments. buildReply makes one byte buffer
 * for a possibly multi-line numbered reply and also exposes each line as a segment of that same
 * buffer.
 */
#nullable enable

using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace hpetd
{
	internal static class nyfwo
	{
		public const byte ozspt = 0x0D; // CR = 13
		public const byte rfklm = 0x0A; // LF = 10

		public const byte bzsqd = 0x20; // SPACE = 32

		public const byte dnnuo = 0x2D; // DASH = 45
		private static readonly char[] wildcardChars = new char[] { '*', '?' };

		/// <summary>
		/// Escapes the whole pattern, then maps the escaped \* to .* and \? to ., anchored at both
		/// ends and case-insensitive. For example, "*.TXT" becomes \A.*\.TXT\z and matches "a.txt".
		/// Without wildcards it returns false and a null regex.
		/// </summary>
		public static bool swhvv(string src, out Regex? regex)
		{
			if (0 <= src.IndexOfAny(wildcardChars))
			{
				var pattern = Regex.Escape(src).Replace(@"\*", @".*").Replace(@"\?", @".");
				regex = new Regex(@"\A" + pattern + @"\z", RegexOptions.IgnoreCase);
				return true;
			}
			else
			{
				regex = null;
				return false;
			}
		}
		/// <summary>
		/// Reads fixed positions as year(4), month, day, hour, minute and second (2 each).
		/// Characters after the first 14 are ignored, and a short or non-numeric string throws.
		/// </summary>
		public static DateTime rldlb(string date)
		{
			var d = new DateTime(int.Parse(date.Substring(0, 4)), int.Parse(date.Substring(4, 2)), int.Parse(date.Substring(6, 2)), int.Parse(date.Substring(8, 2)), int.Parse(date.Substring(10, 2)), int.Parse(date.Substring(12, 2)), DateTimeKind.Utc);
			return d;
		}
		/// <summary>
		/// Expects five '|' parts with empty outer parts. parts[1] must be "1" for an IPv4 address
		/// or "2" for IPv6, and the port must be in 1..65535.
		/// </summary>
		public static bool hjcxe(string arg, out IPAddress address, out int port)
		{
			address = IPAddress.Any;
			port = 0;
			var parts = arg.Split('|');
			if (parts.Length != 5 || !pqwai.iyubo(parts[1]))
				return false;
			if (!IPAddress.TryParse(parts[2], out address!))
				return false;
			switch (address!.AddressFamily)
			{
				case AddressFamily.InterNetwork:
					if (parts[1] != "1")
						return false;
					break;
				case AddressFamily.InterNetworkV6:
					if (parts[1] != "2")
						return false;
					break;
				default:
					return false;
			}
			if (!int.TryParse(parts[3], out port))
				return false;
			if (port <= 0 || 0xFFFF < port)
				return false;
			return true;
		}
		/// <summary>
		/// parts[4] and parts[5] form the port as high and low byte; for example, 4,1 gives 4*256+1
		/// = 1025. Each of the six parts must be in 0..255.
		/// </summary>
		public static bool ddcph(string arg, out IPAddress address, out int port)
		{
			address = IPAddress.Any;
			port = 0;
			var parts = arg.Split(',');
			if (parts.Length != 6 || parts.Any((x) => !pqwai.iyubo(x)))
				return false;
			var part = 0;
			for (var i = 4; i < 6; ++i)
			{
				if (!pqwai.vuqjh(parts[i], ref part) || 0xFF < part)
					return false;
				port <<= 8;
				port |= part;
			}
			long addr = 0;
			// Starting at parts[3] leaves parts[0] in the lowest byte, which IPAddress(long)
			// treats as the first octet.
			var i1 = 3;
			while (0 <= i1)
			{
				if (!pqwai.vuqjh(parts[i1], ref part) || 0xFF < part)
					return false;
				addr <<= 8;
				addr |= part;
				--i1;
			}
			address = new IPAddress(addr);
			return true;
		}
		public static ArraySegment<byte> sztep(string code, string text, Encoding encoding)
		{
			return buildReply(code, text, encoding, out _);
		}
		public static ArraySegment<byte>[] jprpx(string code, string text, Encoding encoding)
		{
			buildReply(code, text, encoding, out var rgbs);
			return rgbs;
		}
		/// <summary>
		/// Uses two passes: the first counts bytes and lines, the second fills one exact-size
		/// array. For code "211" and text "a\nb" the length is 14 and the output is "211-a\r\n211
		/// b\r\n". A three-line text puts a bare space before the middle line: "211-a\r\n b\r\n211
		/// c\r\n".
		/// </summary>
		private static ArraySegment<byte> buildReply(string code, string text, Encoding encoding,
			out ArraySegment<byte>[] rgbs)
		{
			var rgbBoundary = encoding.GetBytes(text);
			var rgbDelim = encoding.GetBytes(code);

			var lineCount = 1; // number of items
			var length = rgbDelim.Length + 1; // Delim and separator.
			for (var i = 0; i < rgbBoundary.Length; ++i)
			{
				if (0x0A == rgbBoundary[i])
				{
					// A CR already present before the LF is reused, so text with CRLF line ends is
					// not doubled.
					if (0 == i || 0x0D != rgbBoundary[i - 1]) // Add \r if needed.
						++length;
					++length; // Encode 1 extra space after \r\n.
					++lineCount;
				}
				++length; // Current
			}
			if (1 < lineCount)
				length += rgbDelim.Length; // End delim for ending.
			length += 2; // closing \r\n


			var item = 0;
			var start = 0;
			rgbs = new ArraySegment<byte>[lineCount];
			var rgb = new byte[length];
			rgbDelim.CopyTo(rgb, 0);
			// A space marks a single-line reply and a dash marks the first line of a multi-line
			// one.
			rgb[rgbDelim.Length] = lineCount == 1 ? nyfwo.bzsqd : nyfwo.dnnuo;
			var pos = rgbDelim.Length + 1;
			for (int i = 0, line = 1; i < rgbBoundary.Length; ++i)
			{
				if (0x0A == rgbBoundary[i])
				{
					if (0x0D != rgb[pos - 1]) // Add \r if needed.
						rgb[pos++] = nyfwo.ozspt; // recreate \r\n
					rgb[pos++] = nyfwo.rfklm;
					rgbs[item++] = new ArraySegment<byte>(rgb, start, pos - start);
					start = pos;
					// The code is repeated only before the last line, so middle lines start with
					// just the space.
					if (++line == lineCount)
					{
						rgbDelim.CopyTo(rgb, pos);
						pos += rgbDelim.Length;
					}
					rgb[pos++] = nyfwo.bzsqd;
					continue;
				}
				rgb[pos++] = rgbBoundary[i];
			}
			rgb[pos++] = ozspt;
			rgb[pos++] = rfklm;
			rgbs[item++] = new ArraySegment<byte>(rgb, start, pos - start);
			// The per-line segments all share this same array.
			return new ArraySegment<byte>(rgb);
		}
	}
}
