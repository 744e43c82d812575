/*
 * Stream and header helpers. CopyAsBase64Async writes a stream's Base64 text to output in chunks
 * whose lengths are multiples of three, so the joined pieces match one encoding of the whole
 * input, with padding only at the end. It returns the bytes read and the sum of what WriteBase64
 * returned. The other helpers copy or convert vfjqt values, slice strings by long positions, test
 * flag fields and write encoded text to streams.
 */
using rpolm;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Rebex.Net
{
    internal static partial class GraphExtensions
    {
        /// <summary>
        /// A multiple of 3, so each full chunk encodes to Base64 without padding.
        /// </summary>
        private const int BufferSize = 3 * 4096;

		public static async Task<Tuple<long, long>> CopyAsBase64Async(this Stream stream, ljlts output)
		{
			int offset = 0;
			long bytesRead = 0, bytesWritten = 0;

			// special case - no need to copy
			var ms = stream as MemoryStream;
			// Encodes straight from the exposed buffer, without the async read loop, from the
			// current Position to the buffer's Count.
			if (ms != null && ms.TryGetBuffer(out var buffer))
			{
				// A Position past the data clamps to buffer.Count, leaving nothing to encode.
				offset = (int)Math.Min(ms.Position, buffer.Count);
				int remaining = buffer.Count - offset;

				while (remaining > 0)
				{
					// Only the last chunk can be shorter than BufferSize, so only it can produce
					// padding.
					int count = Math.Min(remaining, BufferSize);
					bytesRead += count;
					bytesWritten += output.WriteBase64(buffer.Array, buffer.Offset + offset, count);

					offset += count;
					remaining -= count;
				}

				return new Tuple<long, long>(bytesRead, bytesWritten);
			}

			byte[] bytes = new byte[BufferSize];

			while (true)
			{
				// Reads into the space after any bytes carried over from the previous pass.
				int bytesReadNow = await stream.ReadAsync(bytes, offset, bytes.Length - offset).ConfigureAwait(false);
				if (bytesReadNow <= 0)
				{
					// end of stream - write any remaining data (including padding)
					if (offset > 0)
					{
						bytesWritten += output.WriteBase64(bytes, 0, offset);
					}

					// done
					break;
				}

				bytesRead += bytesReadNow;

				int totalCount = offset + bytesReadNow;
				// Example: 1 carried byte plus 10 read gives totalCount 11 and base64Count 9, and
				// 2 bytes are carried to the next pass.
				int base64Count = totalCount - (totalCount % 3);
				if (base64Count > 0)
				{
					// encode (without padding)
					bytesWritten += output.WriteBase64(bytes, 0, base64Count);
				}

				// move remaining bytes to the beginning of the buffer
				offset = totalCount - base64Count;
				if (offset > 0)
				{
					Array.Copy(bytes, base64Count, bytes, 0, offset);
				}
			}

			return new Tuple<long, long>(bytesRead, bytesWritten);
        }

        public static vfjqt Clone(this vfjqt p0)
        {
            var copy = new vfjqt();
            // Each pair handed to the kakdo callback is added to the copy through fbsxz; the
            // callback's third argument is ignored.
            p0.kakdo((p1, p2, _) => copy.fbsxz(p1, p2), null);
            return copy;
        }

        public static string SafeSubstring(this string str, long offset, long count)
        {
            // The checks come before the casts, so values above int.MaxValue throw instead of
            // wrapping to wrong positions.
            if (offset > int.MaxValue)
            {
                throw new OverflowException("Offset is too big.");
            }

            if (count > int.MaxValue)
            {
                throw new OverflowException("Count is too big.");
            }

            return str.Substring((int)offset, (int)count);
        }

        public static bool HasField(this GraphMessageFields fields, GraphMessageFields testedField)
        {
            // True only when every bit of testedField is set; a testedField of zero always yields
            // true.
            return (fields & testedField) == testedField;
        }
        public static int WriteAscii(this Stream stream, string value)
        {
            var bytes = EncodingTools.ASCII.GetBytes(value);
            stream.Write(bytes);
            return bytes.Length;
        }

        public static int WriteUtf8(this Stream stream, string value)
        {
            var bytes = EncodingTools.UTF8.GetBytes(value);
            stream.Write(bytes);
            return bytes.Length;
        }

        private static int WriteBase64(this Stream stream, byte[] buffer, int offset, int count)
        {
            var base64 = Convert.ToBase64String(buffer, offset, count);
            return stream.WriteAscii(base64);
        }

        public static WebHeaderCollection ToWebHeaderCollection(this vfjqt headers, bool ignoreInvalid = true)
        {
            var result = new WebHeaderCollection();
            headers.kakdo((header, value, _) =>
            {
                if (ignoreInvalid)
                {
                    try
                    {
                        // WebHeaderCollection.Add throws ArgumentException for names or values it
                        // rejects.
                        result.Add(header, value);
                    }
                    catch (ArgumentException)
                    {
                        // protecting against unsupported headers like X-Powered-By
                    }
                }
                else
                {
                    // Here that ArgumentException is not caught inside the callback.
                    result.Add(header, value);
                }
            }, null);
            return result;
        }
    }
}
