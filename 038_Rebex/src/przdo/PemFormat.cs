/*
 * Writes raw bytes as base64 lines and parses labelled text blocks back into bytes. Parse finds
 * the opening marker and reads the label from the header line. It builds the matching footer from
 * that label, rejects control and non-ASCII characters, and strips the header and footer. Then it
 * splits off an optional header section and base64-decodes the rest. The Decode overloads differ
 * only in input form and in which outputs they hand back.
 */
using System;
using System.Text;
using System.IO;

namespace przdo
{
    internal static class PemFormat
    {
        public static void Write(Stream stream, byte[] data)
        {
            // Disposing the StreamWriter also closes the passed stream; only the base64 body is
            // written, with no framing lines.
            using (StreamWriter writer = new StreamWriter(stream))
            {
                WriteBody(writer, data);
            }
        }
        public static void WriteBody(StreamWriter writer, byte[] data)
        {
            int position = 0;
            while (position < data.Length)
            {
                // Each line encodes 48 input bytes as 64 base64 characters, so 100 bytes produce
                // lines of 64, 64 and 8 characters; empty data writes nothing.
                string s = Convert.ToBase64String(data, position, Math.Min(48, data.Length - position));
                writer.WriteLine(s);
                position += 48;
            }
        }
        public static byte[] Decode(byte[] data, int length, out string label)
        {
            string headers;
            // Only the first length bytes are turned into text, and the header section is
            // discarded.
            return Parse(qhzro.rwyhv.GetString(data, 0, length), out label, out headers);
        }
        public static byte[] Decode(string text)
        {
            string label;
            string headers;
            return Parse(text, out label, out headers);
        }
        public static byte[] Decode(string text, out string label)
        {
            string headers;
            return Parse(text, out label, out headers);
        }
        private static byte[] Parse(string text, out string label, out string headers)
        {
            int position = text.IndexOf(bg.ck(22862), StringComparison.Ordinal);
            if (position < 0)
            {
                throw new FormatException(bg.ck(22906));
            }

            // Drops everything before the marker, every occurrence of a second string constant,
            // trailing NUL characters and surrounding whitespace.
            text = text.Substring(position).Replace(bg.ck(22890), "").TrimEnd('\0').Trim();

            // Searches for an LF from index 11 within at most 64 characters; when none is found
            // IndexOf returns -1, which the next check rejects.
            int lineEnd = text.IndexOf('\n', 11, Math.Min(64, text.Length - 11));
            if (lineEnd < 8)
            {
                throw new FormatException(bg.ck(22888));
            }

            string line = text.Substring(11, lineEnd - 11);
            line = line.TrimEnd();
            if (!line.EndsWith(bg.ck(22787), StringComparison.Ordinal))
            {
                throw new FormatException(bg.ck(22888));
            }

            // The label is the header line without its last 5 characters, and the footer has to
            // repeat it exactly.
            label = line.Substring(0, line.Length - 5);
            string footer = bg.ck(22789) + label + bg.ck(22787);
            int footerIndex = text.IndexOf(footer, StringComparison.Ordinal);
            if (footerIndex < 0)
            {
                throw new FormatException(bg.ck(22835));
            }

            text = text.Substring(0, footerIndex + footer.Length);
            for (int i = 0; i < text.Length; i++)
            {
                int code = text[i];
                // Only LF, tab and codes 32 to 127 may appear between the start of the block and
                // the end of the footer; the error reports the offending code and its index.
                if (code != 10 && code != 9 && (code < 32 || code > 127))
                {
                    throw new FormatException(roihn.ozcij(bg.ck(22819), code, i));
                }
            }

            // Cuts footer.Length + 2 characters from the front and footer.Length from the end;
            // with a 20-character footer and 100-character text, indices 22 to 79 remain.
            text = text.Substring(footer.Length + 2, text.Length - 2 - 2 * footer.Length);
            int separatorIndex = text.IndexOf(bg.ck(22986), StringComparison.Ordinal);
            // A separator at index 0 does not start a header section, so headers is null and the
            // text is left as it is.
            if (separatorIndex > 0)
            {
                headers = text.Substring(0, separatorIndex).Trim();
                text = text.Substring(separatorIndex + 2);
            }
            else
            {
                headers = null;
            }

            try
            {
                // Convert.FromBase64String skips whitespace, so line breaks in the body need no
                // removal.
                return Convert.FromBase64String(text);
            }
            catch (FormatException innerException)
            {
                throw new FormatException(bg.ck(22985), innerException);
            }
        }
    }
}
