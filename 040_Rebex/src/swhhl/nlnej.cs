/*
 * Extension helpers used by the Graph client. ufggr streams a source into Base64 text on a wotdv
 * target through the private WriteBase64, which writes ASCII through oernj. Other helpers copy
 * header collections, slice strings with 64-bit bounds, test field flags, write ASCII or UTF-8
 * text to a stream, and format error messages from roqzm. sqeyp builds those messages with ymzmp,
 * which ensures a trailing suffix, and uxwzx, which supplies a default.
 */
using System;
using System.Net;
using System.IO;
using Rebex;
using Rebex.Net;
using System.Text;
using Rebex.Mime.Headers;
using Rebex.Mime;

namespace swhhl
{
    internal static class nlnej
	{
        #region Constants

        /// <summary>
        /// 12288 bytes encode to exactly 16384 Base64 characters.
        /// </summary>
        private const int bufferSize = 12 * 1024;      // must be multiple of 3 for Base64 encoding

        #endregion Constants

        #region Public Methods

        /// <summary>
        /// Returns the pair of bytes read and Base64 bytes written. Each read fills the buffer
        /// after any carried-over bytes, only a multiple of 3 is encoded, and the 0–2 leftover
        /// bytes move to the buffer start, so padding can appear only in the final write.
        /// </summary>
        public static async zeodo<nmnsq<Int64, Int64>> ufggr(this Stream source, wotdv target)
        {

            Int64 resultSourceLength = 0, resultTargetLength = 0;

            var chunkStart = 0;
            byte[] buffer = new byte[bufferSize];

            do
            {
                var read = await fchnm.jpucs<int>(bsoht.gonxb(source, buffer, chunkStart, buffer.Length - chunkStart), false);
                if (read <= 0)
                {
                    // source EOF
                    if (chunkStart > 0)
                        // write last bytes from previous read, but with padding
                        resultTargetLength += nlnej.WriteBase64(target, buffer, 0, chunkStart);
                    break;
                }

                resultSourceLength += read;

                int count = chunkStart + read;
                // With chunkStart 2 and read 1000, count is 1002 and remainder 0, so everything is
                // encoded; with read 1001, count is 1003, 1002 bytes are encoded and 1 byte is
                // carried over.
                int remainder = count % 3;          // multiple of 3 won't need to be encoded later
                int length = count - remainder;

                if (length > 0)
                    resultTargetLength += nlnej.WriteBase64(target, buffer, 0, length);

                chunkStart = remainder;
                if (chunkStart > 0)
                    // move the bytes left over to the buffer start
                    Array.Copy(buffer, length, buffer, 0, chunkStart);

            } while (true);

            return new nmnsq<Int64, Int64>(resultSourceLength, resultTargetLength);

        }


        /// <summary>
        /// Builds a new tietw by passing each name/value pair that rjnbq reports from headers to
        /// uijes on the copy.
        /// </summary>
        public static tietw zzqrl(this tietw headers)
		{
			var result = new tietw();

			headers.rjnbq(delegate (String name, String value, Object param)
			{
				result.uijes(name, value);
			}, null);

			return result;
		}

		/// <summary>
		/// Copies part of source string, throws exception when the aregument is to big.
		/// </summary>
		public static String qhsmh(this String source, Int64 start, Int64 length)
        {
            // Both bounds are checked so that the int casts below cannot wrap; negative values
            // reach Substring, which throws ArgumentOutOfRangeException.
            if (start > Int32.MaxValue)
            {
                throw new OverflowException("Offset is too big.");
            }

            if (length > Int32.MaxValue)
            {
                throw new OverflowException("Count is too big.");
            }

            return source.Substring((int)start, (int)length);
        }

        /// <summary>
        /// Determines if fields <code>all</code> contain fields in <code>what</code>.
        /// </summary>
        public static Boolean vbbks(this GraphMessageFields all, GraphMessageFields what)
        {
            // True only when every bit of what is also set in all: Subject|Body contains Subject,
            // but Subject does not contain Subject|Body, and what == 0 is always contained.
            return (all & what) == what;
        }

        public static Int32 oernj(this Stream stream, String text)
		{
			// Returns the number of bytes written, which for ASCII equals the text length.
			Byte[] buffer = EncodingTools.ASCII.GetBytes(text);
			mudti.rfdzd(stream, buffer);

			return buffer.Length;
		}

		public static Int32 nkptx(this Stream stream, String text)
		{
			Byte[] buffer = EncodingTools.UTF8.GetBytes(text);
			mudti.rfdzd(stream, buffer);

			return buffer.Length;
		}

		// write encoded data

		/// <summary>
		/// encode buffer to Base64
		/// </summary>
		/// <param name="stream">host stream</param>
		/// <param name="buffer">source array</param>
		/// <param name="index">start offet</param>
		/// <param name="count">number of bytes to encode</param>
		private static Int32 WriteBase64(this Stream stream, byte[] buffer, int index, int count)
        {
            // Returns 4 bytes for each started group of 3 input bytes, so 4 input bytes give 8.
            var encoded = System.Convert.ToBase64String(buffer, index, count);
            return nlnej.oernj(stream, encoded);
        }

		/// <summary>
		/// With ignoreErrors set, any header that WebHeaderCollection.Add rejects with
		/// ArgumentException is dropped and the copy goes on; otherwise that exception ends the
		/// copy.
		/// </summary>
		public static WebHeaderCollection bakhv(this tietw headers, Boolean ignoreErrors = true)
		{
			var col = new WebHeaderCollection();

			headers.rjnbq(delegate (String name, String value, Object param)
			{
				if (ignoreErrors)
				{
					try
					{
						col.Add(name, value);
					}
					catch (ArgumentException)
					{
						// intentionally ignored
					}
				}
				else
				{
					col.Add(name, value);
				}
			}, null);

			return col;
		}
        #endregion Public Methods

        #region Exception Helpers

        internal static String sqeyp(this roqzm error, String message)
		{
			// When error is null or uaoox.xqbbr holds for both odosh and yilaq, the message gets a
			// trailing dot. When it holds only for yilaq, the result is odosh plus a dot;
			// otherwise it is "odosh - yilaq." uxwzx puts UnspecifiedError in place of odosh
			// whenever xqbbr holds for it.
			if (error == null || (uaoox.xqbbr(error.odosh) && uaoox.xqbbr(error.yilaq)))
				return nlnej.ymzmp(message, ".");

			if (uaoox.xqbbr(error.yilaq))
				return uaoox.srcms("{0}.", nlnej.uxwzx(error.odosh, "UnspecifiedError"));

			return uaoox.xvlpx("{0} - {1}", nlnej.uxwzx(error.odosh, "UnspecifiedError"), nlnej.ymzmp(error.yilaq, "."));
		}

		public static String ymzmp(this String value, String check)
		{
			// A null value becomes the suffix alone; ymzmp("Failed", ".") gives "Failed.", and
			// "Failed." stays as it is.
			if (value == null)
				return check;

			if (!value.EndsWith(check, StringComparison.Ordinal))
				return value + check;
			return value;
		}

		public static String uxwzx(this String value, String def)
		{
			if (!uaoox.xqbbr(value))
				return value;
			return def;
		}

		#endregion Exception Helpers

	}
}
