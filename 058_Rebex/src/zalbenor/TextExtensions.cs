namespace zalbenor
{
    using System;
    using System.Runtime.Versioning;
    using System.Text;

    public static partial class TextExtensions
    {
        public static string? NullIfEmpty(this string? s) => string.IsNullOrEmpty(s) ? null : s;
        /// <summary>
        /// Unlike NullIfEmpty, the non-null result is trimmed.
        /// </summary>
        public static string? NullIfWhiteSpace(this string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();

        /// <summary>
        /// Parses base64 text and returns the number of bytes required to decode it.
        /// </summary>
        /// <param name="text">The optionally padded base64-encoded text to parse</param>
        /// <param name="size">When this method returns, contains the number of bytes required to decode the text. Set regardless of the return value</param>
        /// <returns>A value indicating whether the input is well formed</returns>
        public static bool TryGetBase64Size(this ReadOnlySpan<char> text, out int size)
        {
            size = 0;

            if (text.IsEmpty) return true;

            // A trailing '=' means the text is padded, so its length must be a whole number of
            // 4-character groups.
            if (text[^1] == '=')
            {
                // padded base64
                if (text.Length % 4 != 0) return false;

                var padding = 1;
                if (text.Length >= 2 && text[^2] == '=')
                    padding = 2;

                // Each full group decodes to 3 bytes, minus one per pad; e.g. 8 chars ending "=="
                // give 2*3-2 = 4 bytes.
                size = (text.Length / 4) * 3 - padding;

                return true;
            }

            // unpadded base64
            var last = text.Length & 0x03;
            // A single leftover character carries only 6 bits, too few for a whole byte.
            if (last == 1) return false; // invalid base64 format

            size = (text.Length / 4) * 3 + (last == 0 ? 0 : last - 1);

            return true;
        }

        public static void DecodeBase64(this ReadOnlySpan<char> text, ref Span<byte> buffer)
        {
            int size;
            if (!Convert.TryFromBase64Chars(text, buffer, out size)) throw new FormatException("Invalid base64 input or buffer too short");

            // The caller's span is narrowed to the bytes actually written.
            buffer = buffer[..size];
        }

        public static int GetMaxUtf8ByteCount(this ReadOnlySpan<char> text)
        {
            // An upper bound for sizing a buffer, not the exact encoded length.
            return Encoding.UTF8.GetMaxByteCount(text.Length);
        }

        public static void EncodeUtf8(this ReadOnlySpan<char> text, ref Span<byte> buffer)
        {
            int size;
            if (!Encoding.UTF8.TryGetBytes(text, buffer, out size)) throw new ArgumentException("Failed to encode string to UTF-8 or buffer too short");

            // The caller's span is narrowed to the bytes actually written.
            buffer = buffer[..size];
        }

        /// <summary>
        /// Encodes the string to UTF-8
        /// </summary>
        /// <param name="text">The string to encode</param>
        /// <param name="buffer">The buffer to use for the encoding</param>
        /// <returns>Array segment representing <paramref name="buffer"/> holding the UTF-8 encoded string. The <see cref="ArraySegment{T}.Offset" /> and <see cref="ArraySegment{T}.Count" /> properties are indices relative to <paramref name="buffer"/></returns>
        public static ArraySegment<byte> EncodeUtf8Segment(this ReadOnlySpan<char> text, byte[] buffer)
        {
            int size;
            if (!Encoding.UTF8.TryGetBytes(text, buffer, out size)) throw new ArgumentException("Failed to encode string to UTF-8 or buffer too short");

            // The segment always starts at offset 0 of the given buffer.
            return new ArraySegment<byte>(buffer, 0, size);
        }
    }
}
