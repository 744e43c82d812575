/*
 * Implements a System.Text.Encoding that maps each char to exactly one byte and back by its
 * numeric code, replacing any code above maxAllowedByte with '?'. The constructor only stores the
 * name, title, code page and limit, and the name feeds WebName, BodyName and HeaderName. GetBytes
 * and GetChars check their arguments and then copy element by element. Because the mapping is one
 * to one, every count method returns the count it is given.
 */
using System;
using System.Text;

namespace Rebex
{
    internal class SingleByteEncoding : Encoding
    {
        private readonly string name;
        private readonly string title;
        private readonly int codePage;
        /// <summary>
        /// The highest code passed through unchanged in both directions; any code above it becomes
        /// '?'.
        /// </summary>
        private readonly int maxAllowedByte;

        /// <summary>
        /// The code page number for US-ASCII in Windows numbering.
        /// </summary>
        public const int AsciiCodePage = 20127;

        public SingleByteEncoding(string name, string title, int codePage, int maxAllowedByte)
        {
            this.name = name;
            this.title = title;
            this.codePage = codePage;
            this.maxAllowedByte = maxAllowedByte;
        }

        public override string WebName => name;

        public override string BodyName => name;

        public override string EncodingName => title;

        public override string HeaderName => name;

        public override int CodePage => codePage;

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            if (chars == null)
                throw new ArgumentNullException(nameof(chars));
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));
            if (charIndex < 0 || charIndex > chars.Length)
                throw new ArgumentOutOfRangeException(nameof(charIndex), charIndex, "Index is outside the bounds of the input array.");
            if (charCount < 0 || charIndex + charCount > chars.Length)
                throw new ArgumentOutOfRangeException(nameof(charCount), charCount, "Count is out of range.");
            if (byteIndex < 0 || byteIndex > bytes.Length)
                throw new ArgumentOutOfRangeException(nameof(byteIndex), byteIndex, "Index is outside the bounds of the output array.");
            // Each input char produces one output byte, so the output needs charCount free slots
            // starting at byteIndex.
            if (byteIndex + charCount > bytes.Length)
                throw new ArgumentException("Output buffer is too small.");

            for (int i = 0; i < charCount; i++)
            {
                int value = chars[charIndex + i];
                // Example with maxAllowedByte 127: 'é' (233) is written as '?' (63), while 'A'
                // (65) passes through as 65.
                if (value > maxAllowedByte)
                    value = '?';
                bytes[byteIndex + i] = (byte)value;
            }

            // The number of bytes written equals charCount, because no char is skipped or
            // expanded.
            return charCount;
        }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));
            if (chars == null)
                throw new ArgumentNullException(nameof(chars));
            if (byteIndex < 0 || byteIndex > bytes.Length)
                throw new ArgumentOutOfRangeException(nameof(byteIndex), byteIndex, "Index is outside the bounds of the input array.");
            if (byteCount < 0 || byteIndex + byteCount > bytes.Length)
                throw new ArgumentOutOfRangeException(nameof(byteCount), byteCount, "Count is out of range.");
            if (charIndex < 0 || charIndex > chars.Length)
                throw new ArgumentOutOfRangeException(nameof(charIndex), charIndex, "Index is outside the bounds of the output array.");
            if (charIndex + byteCount > chars.Length)
                throw new ArgumentException("Output buffer is too small.");

            for (int i = 0; i < byteCount; i++)
            {
                int value = bytes[byteIndex + i];
                // Bytes above the limit decode to '?', so with a limit of 127 the byte 0xE9 reads
                // back as '?'.
                if (value > maxAllowedByte)
                    value = '?';
                chars[charIndex + i] = (char)value;
            }

            return byteCount;
        }

        /// <summary>
        /// Returns count without reading the chars or validating index, since each char always
        /// becomes exactly one byte.
        /// </summary>
        public override int GetByteCount(char[] chars, int index, int count) => count;

        public override int GetCharCount(byte[] bytes, int index, int count) => count;

        public override int GetMaxByteCount(int charCount) => charCount;

        public override int GetMaxCharCount(int byteCount) => byteCount;

        public override bool IsSingleByte => true;
    }
}
