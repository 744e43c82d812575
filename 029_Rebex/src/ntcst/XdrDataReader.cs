using System;
using System.Text;

namespace ntcst {
   /// <summary>
   /// Reads big-endian values from a window of a byte array without copying the array. Offset and
   /// Available move together, so Offset + Available always marks the end of the window.
   /// </summary>
   internal class XdrDataReader {

      private readonly Encoding encoding;
      private readonly byte[] buffer;
      private int offset;
      private int available;

      public const string NotEnoughDataMessage = "Not enough data.";

      public const string DataTooLongMessage = "Data too long.";

      public const string InvalidDataMessage = "Invalid data.";

      /// <summary>
      /// Gets the buffer containing the underlying data.
      /// </summary>
      public byte[] GetBuffer() {
         return buffer;
      }

      /// <summary>
      /// Gets the index of the next data to read.
      /// </summary>
      public int Offset {
         get { return offset; }
      }

      /// <summary>
      /// Gets the number of bytes available for read from the buffer.
      /// </summary>
      public int Available {
         get { return available; }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="XdrDataReader"/> class.
      /// </summary>
      /// <param name="buffer">Buffer containing the data.</param>
      /// <param name="offset">Data offset in the buffer.</param>
      /// <param name="count">Number of bytes which may be read from the buffer.</param>
      /// <param name="encoding">Encoding used for strings.</param>
      public XdrDataReader(byte[] buffer, int offset, int count, Encoding encoding) {
         this.buffer = buffer;
         this.offset = offset;
         this.available = count;
         this.encoding = encoding;
      }

      /// <summary>
      /// Reads next byte from the underlying buffer.
      /// </summary>
      /// <returns>Next <see cref="Byte"/>.</returns>
      public byte ReadByte() {
         // Every read checks Available first. A short buffer fails with InvalidOperationException
         // and leaves Offset unchanged.
         if (available == 0)
            throw new InvalidOperationException(NotEnoughDataMessage);

         byte value = buffer[offset];
         offset++;
         available--;
         return value;
      }

      /// <summary>
      /// Reads next <see cref="Boolean"/> value from the underlying buffer.
      /// </summary>
      /// <returns>Next <see cref="Boolean"/> value.</returns>
      public bool ReadBoolean() {
         return ReadByte() != 0;
      }

      /// <summary>
      /// Reads next <see cref="Int32"/> value from the underlying buffer.
      /// </summary>
      /// <returns>The <see cref="Int32"/> value.</returns>
      public int ReadInt32() {
         return (int)ReadUInt32();
      }

      /// <summary>
      /// Reads next <see cref="UInt32"/> value from the underlying buffer.
      /// </summary>
      /// <returns>The <see cref="UInt32"/> value.</returns>
      public uint ReadUInt32() {
         if (available < 4)
            throw new InvalidOperationException(NotEnoughDataMessage);

         // Big-endian: bytes 00 00 01 02 give 258. With a first byte of 0x80 or above, the int sum
         // wraps, which relies on unchecked arithmetic; the cast to uint then restores the same 32
         // bits.
         int result = buffer[offset] * 0x1000000 + buffer[offset + 1] * 0x10000 + buffer[offset + 2] * 0x100
                    + buffer[offset + 3];

         offset += 4;
         available -= 4;
         return (uint)result;
      }

      /// <summary>
      /// Reads next <see cref="Int64"/> value from the underlying buffer.
      /// </summary>
      /// <returns>The <see cref="Int64"/> value.</returns>
      public long ReadInt64() {
         return (long)ReadUInt64();
      }

      /// <summary>
      /// Reads next <see cref="UInt64"/> value from the underlying buffer.
      /// </summary>
      /// <returns>The <see cref="UInt64"/> value.</returns>
      public ulong ReadUInt64() {
         uint high = ReadUInt32();
         uint low = ReadUInt32();
         // The high word comes first, so bytes 00 00 00 01 00 00 00 02 give 0x100000002.
         return ((ulong)high << 0x20) + low;
      }

      /// <summary>
      /// Reads the specified number of bytes from the underlying buffer.
      /// </summary>
      /// <param name="count">Number of bytes to read.</param>
      /// <returns>
      /// Read <see cref="Byte"/> array.
      /// </returns>
      /// <exception cref="InvalidOperationException">
      /// The <paramref name="count" /> is larger than number of bytes available in the buffer.
      /// </exception>
      public byte[] ReadBytes(int count) {
         if (available < count)
            throw new InvalidOperationException(NotEnoughDataMessage);

         byte[] array = new byte[count];
         Array.Copy(buffer, offset, array, 0, count);

         offset += count;
         available -= count;
         return array;
      }

      /// <summary>
      /// Reads the variable length data from the underlying buffer.
      /// </summary>
      /// <param name="isText">Text protection of the data.
      /// The text must not start with a byte of 0x80 or above and
      /// a leading NULL byte is skipped.</param>
      /// <returns>Read <see cref="Byte"/> array.</returns>
      /// <exception cref="InvalidOperationException">
      /// Insufficient data or the data length is too high for safe processing;
      /// or data doesn't comply with the requirements.
      /// </exception>
      public byte[] ReadData(bool isText) {

         uint dataLength = ReadUInt32();
         // The limit here is 0xFFFF bytes, one less than ReadOpaque allows.
         if (dataLength > 0xFFFF)
            throw new InvalidOperationException(DataTooLongMessage);
         if (available < dataLength)
            throw new InvalidOperationException(NotEnoughDataMessage);

         // if the length is 0, the rest doesn't matter
         if (dataLength == 0)
            return new byte[0];

         // no text checking is required
         if (!isText)
            return ReadBytes((int)dataLength);

         // text must not start with a byte of 0x80 or above
         if (buffer[offset] >= 0x80)
            throw new InvalidOperationException(InvalidDataMessage);

         // if text starts with a NULL byte, skip it
         if (buffer[offset] == 0) {
            // The skipped NULL counts toward the prefixed length, so length 3 with 00 41 42 yields
            // 41 42. This undoes the prefix WriteOpaque adds for empty data or a first byte of
            // 0x80 or above. A length of 1 holding a lone NULL yields an empty array.
            dataLength -= 1;
            offset += 1;
            available -= 1;
         }
         return ReadBytes((int)dataLength);
      }

      /// <summary>
      /// Reads the variable length data from the underlying buffer.
      /// </summary>
      /// <returns>Read <see cref="Byte"/> array.</returns>
      /// <exception cref="InvalidOperationException">
      /// Insufficient data or the value is too high for safe processing.
      /// </exception>
      public byte[] ReadOpaque() {
         uint arrayLength = ReadUInt32();
         // Allows up to 0x10000 bytes. The length is a plain 4-byte prefix with no NULL handling.
         if (arrayLength > 0x10000)
            throw new InvalidOperationException(DataTooLongMessage);
         if (available < arrayLength)
            throw new InvalidOperationException(NotEnoughDataMessage);

         return ReadBytes((int)arrayLength);
      }

      /// <summary>
      /// Reads the string from the underlying buffer.
      /// </summary>
      /// <returns>Read <see cref="string"/>.</returns>
      /// <exception cref="InvalidOperationException">
      /// Insufficient data or the value is too high for safe processing.
      /// </exception>
      public string ReadString() {

         // get raw string
         byte[] tmp = ReadOpaque();
         // The constructor's encoding decodes the whole byte run at once, before any filtering.
         string str = encoding.GetString(tmp, 0, tmp.Length);

         // remove control characters (except CR, LF, TAB)
         StringBuilder sb = new StringBuilder();
         // Drops every char below 0x20 except CR, LF and TAB, so "a\0b" becomes "ab". Chars 0x7F
         // and above are kept.
         for (int i = 0; i < str.Length; i++) {
            char c = str[i];
            if (c >= 0x20 || c == '\r' || c == '\n' || c == '\t')
               sb.Append(c);
         }
         return sb.ToString();
      }

      /// <summary>
      /// Reads array of strings from the underlying buffer.
      /// </summary>
      /// <returns>Read <see cref="string"/> array.</returns>
      public string[] ReadStrings() {

         string str = ReadString();
         // An empty string yields an empty array, not one empty element.
         if (str.Length == 0)
            return new string[0];

         // Trailing commas are trimmed first: "a,b," gives {"a","b"} and "a,,b" gives
         // {"a","","b"}. A lone "," gives one empty element.
         return str.TrimEnd(',').Split(',');
      }

      /// <summary>
      /// Reads the whole data not yet read from the underlying buffer.
      /// </summary>
      /// <returns>Data read.</returns>
      public byte[] GetRest() {
         // Consumes everything left; with nothing left it returns an empty array.
         return ReadBytes(available);
      }
   }
}
