using System;
using System.Text;
using Rebex;
using Rebex.Net;

namespace ntcst {
   /// <summary>
   /// Base of messages written as XDR. Subclasses override WriteTo, and the static helpers write
   /// the primitives that XdrDataReader reads back.
   /// </summary>
   internal abstract class XdrMessage {

      private bool isEndOfConnection;

      /// <summary>
      /// Gets or sets the flag indicating that the message is at or from the end of a network connection.
      /// </summary>
      public bool IsEndOfConnection {
         get { return isEndOfConnection; }
         set { isEndOfConnection = value; }
      }

      /// <summary>
      /// Writes message's data to the target data stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <exception cref="NotSupportedException">The method is not supported.</exception>
      public virtual void WriteTo(logpv stream) {
         // GetBytes depends on this, so a subclass that does not override WriteTo cannot be
         // serialized.
         throw new NotSupportedException();
      }

      /// <summary>
      /// Returns the message's data.
      /// </summary>
      /// <param name="encoding">Encoding used for text.</param>
      /// <returns>Byte array with the XDR data.</returns>
      /// <exception cref="NotSupportedException">The method is not supported.</exception>
      public byte[] GetBytes(Encoding encoding) {
         // A fresh stream is built per call with the given encoding; the string helpers convert
         // text through that stream.
         logpv ms = new logpv(encoding);
         this.WriteTo(ms);
         return ms.ToArray();
      }

      /// <summary>
      /// Writes the unsigned byte to XDR data stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="value">Unsigned byte (8-bit) value to write (0..255).</param>
      public static void WriteByte(logpv stream, byte value) {
         stream.WriteByte(value);
      }

      /// <summary>
      /// Writes the <see cref="Boolean" /> value to XDR data stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="value"><see cref="Boolean" /> value to write.</param>
      public static void WriteBoolean(logpv stream, bool value) {
         // Written as one byte, 1 or 0. The reader treats any nonzero byte as true.
         stream.WriteByte((byte)(value ? 1 : 0));
      }

      /// <summary>
      /// Writes the unsigned integer (32-bit) to XDR data stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="value">Unsigned value to write (0..2^32-1).</param>
      public static void WriteUInt32(logpv stream, uint value) {
         // Most significant byte first, so 258 is written as 00 00 01 02.
         stream.WriteByte((byte)((value >> 24) & 0xff));
         stream.WriteByte((byte)((value >> 16) & 0xff));
         stream.WriteByte((byte)((value >> 8) & 0xff));
         stream.WriteByte((byte)((value >> 0) & 0xff));
      }

      /// <summary>
      /// Writes the signed integer (64-bit) to XDR data stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="value">Signed value to write.</param>
      public static void WriteInt64(logpv stream, long value) {
         // The cast keeps the two's-complement bits, so -1 becomes eight FF bytes. The high half
         // goes first, matching ReadUInt64.
         ulong lValue = (ulong)value;
         WriteUInt32(stream, (uint)(lValue >> 32));
         WriteUInt32(stream, (uint)(lValue));
      }

      /// <summary>
      /// Writes the variable-length opaque data to XDR stream.
      /// This is complementary to <see cref="XdrDataReader.ReadData"/>.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="data">Data to write.</param>
      public static void WriteOpaque(logpv stream, byte[] data) {

         bool needAdd0 = false;

         int len = data.Length;
         // empty data is prefixed with a NULL byte
         if (len == 0) {
            needAdd0 = true;
         }
         // data starting with a byte of 0x80 or above is prefixed with a NULL byte
         else if (data[0] >= 0x80) {
            needAdd0 = true;
         }

         if (needAdd0) {
            // The length counts the added NULL. Empty data is written as 00 00 00 01 00, and data
            // 90 01 as 00 00 00 03 00 90 01. ReadData with isText set strips that NULL again.
            WriteUInt32(stream, (uint)(len + 1));
            stream.WriteByte(0);   // leading NULL
         }
         else {
            WriteUInt32(stream, (uint)len);
         }

         if (data != null)
            stream.Write(data, 0, data.Length);
      }

      /// <summary>
      /// Writes the specified data, optionally preceded by its length.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="data">Data array.</param>
      /// <param name="noLength">If <b>true</b>, no data length is written.</param>
      public static void WriteBinary(logpv stream, byte[] data, bool noLength) {
         if (!noLength)
            WriteUInt32(stream, (uint)data.Length);
         stream.Write(data, 0, data.Length);
      }

      /// <summary>
      /// Writes the specified data to the stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="buffer">An array of bytes; contains the data to write to the stream.</param>
      /// <param name="offset">The zero-based byte offset in <paramref name="buffer" /> at which to begin copying bytes to the current stream.</param>
      /// <param name="count">The number of bytes to be written to the stream.</param>
      /// <param name="noLength">If <b>true</b>, no data length is written.</param>
      public static void WriteData(logpv stream, byte[] buffer, int offset, int count, bool noLength) {
         // Arguments are checked before the length prefix is written, so a rejected call writes
         // nothing.
         if (offset < 0)
            throw czsdh.cvlcl("offset", offset, iifix.pwsfm("Negative offset ({0})."
               , offset));
         if (count < 0)
            throw czsdh.cvlcl("count", count, iifix.pwsfm("Negative byte count ({0})."
               , count));

         if (!noLength)
            WriteUInt32(stream, (uint)count);

         stream.Write(buffer, offset, count);
      }

      /// <summary>
      /// Writes the specified array of strings to the stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="values"><see cref="String"/> array to write.</param>
      public static void WriteStrings(logpv stream, string[] values) {
         // Elements are joined with commas. An element containing a comma, or trailing empty
         // elements, will not survive ReadStrings unchanged; for example, {"a",""} reads back as
         // {"a"}.
         WriteString(stream, String.Join(",", values));
      }

      /// <summary>
      /// Writes the specified string to the stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="value"><see cref="String"/> value to write.</param>
      public static void WriteString(logpv stream, string value) {
         byte[] arrayToSend = stream.lqdow.GetBytes(value);
         // Uses a plain length prefix with no leading NULL, so it pairs with ReadOpaque and
         // ReadString, not ReadData. The reader rejects more than 0x10000 encoded bytes.
         WriteData(stream, arrayToSend, 0, arrayToSend.Length, false);
      }

      /// <summary>
      /// Writes the specified array of values to the stream.
      /// </summary>
      /// <param name="stream">Target stream.</param>
      /// <param name="values"><see cref="Object"/> array to write.</param>
      public static void WriteObjects(logpv stream, object[] values) {
         // A null array writes nothing at all.
         if (values == null)
            return;

         for (int i = 0; i < values.Length; i++) {
            object value = values[i];

            // Only boxed uint and string are written. An int, any other type, or a null element
            // throws NotSupportedException, possibly after earlier elements were already written.
            if (value is UInt32) {
               WriteUInt32(stream, (uint)value);
               continue;
            }
            var str = value as string;
            if (str != null) {
               WriteString(stream, str);
               continue;
            }
            throw new NotSupportedException();

         }
      }

      /// <summary>
      /// Returns the printable string of the byte array.
      /// </summary>
      /// <param name="value">Byte array to get string for.</param>
      /// <returns>Printable string of the byte array.</returns>
      public static string BytesToString(byte[] value) {

         // Uppercase hex with leading zeros removed: 00 0A FF gives "AFF". Empty or all-zero input
         // gives "0".
         string hs = BitConverter.ToString(value).Replace("-", "").TrimStart('0');
         if (hs.Length == 0)
            return "0";
         return hs;
      }
   }
}
