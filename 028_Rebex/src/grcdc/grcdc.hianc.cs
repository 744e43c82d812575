/*
 * Static helpers for a line-based command protocol. They turn a path mask into a directory plus a
 * case-insensitive regex, parse a fourteen-character timestamp, parse two forms of address
 * argument and encode numbered replies into bytes. None of the methods share mutable state.
 * EncodeReply can write into a caller's buffer and can return per-line segments that point into
 * the same array as its result.
 */
namespace grcdc
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    
    internal static class FtpProtocol
    {
        public const byte CR = 13;

        public const byte LF = 10;

        public const byte Space = 32;

        public const byte Dash = 45;
        
        /// <summary>
        /// A path containing either character is treated as a mask.
        /// </summary>
        private static readonly char[] WildcardChars = new char[2] { '*', '?' };
        
        public static bool TryParseMask(emfit pathFormat, string path, out string directory, out Regex pattern)
        {
            pattern = null;
            int wildcardIndex = path.IndexOfAny(WildcardChars);
            if (wildcardIndex < 0)
            {
                directory = path;
                return true;
            }

            string fileName;
            SplitPath(pathFormat, path, out directory, out fileName);
            if (directory.IndexOfAny(WildcardChars) >= 0)
            {
                return false;
            }

            // Escaping makes all other characters match literally. Two replacements then rewrite
            // parts of the escaped text, fixed strings wrap it, and matching ignores case.
            string escaped = Regex.Escape(fileName).Replace(cf.cu(12694), cf.cu(12691)).Replace(cf.cu(12688), cf.cu(31155));
            pattern = new Regex(cf.cu(12701) + escaped + cf.cu(12699), RegexOptions.IgnoreCase);
            return true;
        }
        
        /// <summary>
        /// Splits at the last occurrence of either of the format's two separators. With "/" as one
        /// of them, "/a/b.txt" gives "/a" and "b.txt", "/b.txt" gives "/" and "b.txt", and "b.txt"
        /// gives an empty directory.
        /// </summary>
        private static void SplitPath(emfit pathFormat, string path, out string directory, out string fileName)
        {
            int separatorIndex = path.LastIndexOf(pathFormat.colts);
            if (pathFormat.colts != pathFormat.zsqva)
            {
                int alternateIndex = path.LastIndexOf(pathFormat.zsqva);
                if (alternateIndex > separatorIndex)
                {
                    separatorIndex = alternateIndex;
                }
            }

            // A separator at index 0 gives the root directory and drops the leading separator from
            // the file name. With no separator at all, the whole path is the file name.
            if (separatorIndex <= 0)
            {
                directory = (separatorIndex == 0) ? path.Substring(0, 1) : string.Empty;
                fileName = (separatorIndex == 0) ? path.Substring(1) : path;
                return;
            }

            directory = path.Substring(0, separatorIndex);
            fileName = path.Substring(separatorIndex + 1);
        }
        
        /// <summary>
        /// Reads the first fourteen characters as a four-digit year followed by two digits each for
        /// month, day, hour, minute and second. Later characters are ignored, the result is UTC,
        /// and on failure the time is left as DateTime.MinValue.
        /// </summary>
        public static bool TryParseTimestamp(string value, out DateTime time)
        {
            time = DateTime.MinValue;
            if (value == null || value.Length < 14)
            {
                return false;
            }
            if (!xtexa.hpymj(value, 0, 14))
            {
                return false;
            }
            // The digit check does not check ranges, so an out-of-range month or day makes the
            // DateTime constructor throw, which is reported as a parse failure.
            try
            {
                time = new DateTime(int.Parse(value.Substring(0, 4)), int.Parse(value.Substring(4, 2)), int.Parse(value.Substring(6, 2)), int.Parse(value.Substring(8, 2)), int.Parse(value.Substring(10, 2)), int.Parse(value.Substring(12, 2)), DateTimeKind.Utc);
            }
            catch (ArgumentOutOfRangeException)
            {
                time = DateTime.MinValue;
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Splitting on '|' must give exactly five parts. parts[1] is a family tag that must match
        /// the parsed address's family, and only IPv4 and IPv6 are accepted. parts[2] is the
        /// address and parts[3] a port from 1 to 65535. parts[0] and parts[4] are not inspected.
        /// </summary>
        public static bool TryParseExtendedAddress(string value, out IPAddress address, out int port)
        {
            address = IPAddress.Any;
            port = 0;
            string[] parts = value.Split('|');
            if (parts.Length != 5 || !xtexa.xphqw(parts[1]))
            {
                return false;
            }
            if (!IPAddress.TryParse(parts[2], out address))
            {
                return false;
            }
            switch (address.AddressFamily)
            {
            case AddressFamily.InterNetwork:
                if (parts[1] != cf.cu(31151))
                {
                    return false;
                }
                break;
            case AddressFamily.InterNetworkV6:
                if (parts[1] != cf.cu(31149))
                {
                    return false;
                }
                break;
            default:
                return false;
            }
            if (!int.TryParse(parts[3], out port))
            {
                return false;
            }
            if (port <= 0 || port > 65535)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Expects six comma-separated values: four address bytes followed by two port bytes, each
        /// at most 255. For example, a value ending in "...,4,1" gives port (4 &lt;&lt; 8) | 1 =
        /// 1025.
        /// </summary>
        public static bool TryParseAddress(string value, out IPAddress address, out int port)
        {
            address = IPAddress.Any;
            port = 0;
            string[] parts = value.Split(',');
            if (parts.Length != 6 || parts.Any(part => !xtexa.xphqw(part)))
            {
                return false;
            }
            for (int index = 4; index < 6; index++)
            {
                int portByte;
                if (!xtexa.fvjoy(parts[index], out portByte) || portByte > 255)
                {
                    return false;
                }
                port = port << 8;
                port = port | portByte;
            }
            // Looping from parts[3] down to parts[0] leaves parts[0] in the lowest byte, and
            // IPAddress(long) reads that byte as the first octet. So "192,168,0,1" builds
            // 0x0100A8C0, which gives 192.168.0.1.
            long number = 0L;
            for (int index = 3; index >= 0; index--)
            {
                int addressByte;
                if (!xtexa.fvjoy(parts[index], out addressByte) || addressByte > 255)
                {
                    return false;
                }
                number <<= 8;
                number |= addressByte;
            }
            address = new IPAddress(number);
            return true;
        }
        
        /// <summary>
        /// Passing the empty buffer makes the other overload always allocate a new array, and the
        /// per-line segments are discarded.
        /// </summary>
        public static ArraySegment<byte> EncodeReply(string code, string text, Encoding encoding)
        {
            ArraySegment<byte>[] lines;
            return EncodeReply(code, text, encoding, EmptyBuffer, false, out lines);
        }
        
        /// <summary>
        /// Text containing line feeds becomes a continued reply: the first line starts with
        /// "code-", middle lines start with a space, and the last line starts with "code ". For
        /// example, code "220" with "a\nb" gives "220-a\r\n220 b\r\n". When splitLines is set,
        /// lines receives one segment per line, without its CR LF, pointing into the returned
        /// array.
        /// </summary>
        public static ArraySegment<byte> EncodeReply(string code, string text, Encoding encoding, ArraySegment<byte> buffer, bool splitLines, out ArraySegment<byte>[] lines)
        {
            lines = null;
            bool singleLine = text.IndexOf('\n') < 0;
            byte[] array;
            int start;
            int position;
            // This is the single-line fast path. When the buffer fits the worst case (code length,
            // the maximum text byte count, plus space, CR and LF), the bytes are written straight
            // into it.
            if (singleLine && buffer.Count > 0 && code.Length + encoding.GetMaxByteCount(text.Length) + 3 <= buffer.Count)
            {
                array = buffer.Array;
                start = position = buffer.Offset;
                int written = encoding.GetBytes(code, 0, code.Length, array, position);
                position += written;
                array[position++] = 32;
                written = encoding.GetBytes(text, 0, text.Length, array, position);
                position += written;
                if (splitLines)
                {
                    lines = new ArraySegment<byte>[1];
                    lines[0] = new ArraySegment<byte>(array, start, position - start);
                }
                array[position++] = 13;
                array[position++] = 10;
                return new ArraySegment<byte>(array, start, position - start);
            }

            byte[] codeBytes = encoding.GetBytes(code);
            byte[] textBytes = encoding.GetBytes(text);
            int lineCount = 1;
            int size = codeBytes.Length + 1;
            if (singleLine)
            {
                size += textBytes.Length + 2;
            }
            else
            {
                // This loop computes the exact size. Each text byte counts one. Each LF adds one
                // for the space that follows it, plus one for a CR unless a CR already precedes
                // it. The code is counted twice, and the dash and the final CR LF are added. For
                // "220" with "a\nb": 4 + 1 + 3 + 1 + 3 + 2 = 14.
                for (int index = 0; index < textBytes.Length; index++)
                {
                    if (textBytes[index] == 10)
                    {
                        if (index == 0 || textBytes[index - 1] != 13)
                        {
                            size++;
                        }
                        size++;
                        lineCount++;
                    }
                    size++;
                }
                size += codeBytes.Length;
                size += 2;
            }

            // A buffer smaller than the exact size is ignored. Otherwise the output overwrites the
            // buffer starting at its offset.
            if (buffer.Count < size)
            {
                array = new byte[size];
                start = position = 0;
            }
            else
            {
                array = buffer.Array;
                start = position = buffer.Offset;
            }

            int lineIndex = 0;
            int lineStart = position;
            if (splitLines)
            {
                lines = new ArraySegment<byte>[lineCount];
            }
            codeBytes.CopyTo(array, position);
            position += codeBytes.Length;
            if (singleLine)
            {
                array[position++] = 32;
                Array.Copy(textBytes, 0, array, position, textBytes.Length);
                position += textBytes.Length;
            }
            else
            {
                array[position++] = 45;
                int lineNumber = 1;
                for (int index = 0; index < textBytes.Length; index++)
                {
                    if (textBytes[index] == 10)
                    {
                        // A CR that is already in the text is not doubled, which matches the size
                        // count above.
                        if (array[position - 1] != 13)
                        {
                            array[position++] = 13;
                        }
                        array[position++] = 10;
                        if (splitLines)
                        {
                            lines[lineIndex++] = new ArraySegment<byte>(array, lineStart, position - lineStart - 2);
                            lineStart = position;
                        }
                        // Only the line after the last LF repeats the code; the other lines get
                        // only the space.
                        if ((lineNumber = lineNumber + 1) == lineCount)
                        {
                            codeBytes.CopyTo(array, position);
                            position += codeBytes.Length;
                        }
                        array[position++] = 32;
                    }
                    else
                    {
                        array[position++] = textBytes[index];
                    }
                }
            }
            if (splitLines)
            {
                // This segment is taken before the final CR LF is written, so the last segment
                // also excludes it.
                lines[lineIndex++] = new ArraySegment<byte>(array, lineStart, position - lineStart);
            }
            array[position++] = 13;
            array[position++] = 10;
            return new ArraySegment<byte>(array, start, position - start);
        }
        
        public static readonly ArraySegment<byte> EmptyBuffer = new ArraySegment<byte>(new byte[0]);
    }
}
