/*
 * Extension helpers for streaming Base64 encoding from a stream to a writer, writing ASCII or
 * UTF-8 text to streams, converting header collections, taking substrings with long arguments,
 * testing flags and formatting error messages. nlsyl hands the writer data in whole 3-byte groups,
 * so Base64 output written chunk by chunk joins into one continuous text.
 */
using System.Collections.Specialized;
using System.IO;

namespace alvodor
{
    /// <summary>
    /// Helper methods without external dependencies.
    /// </summary>
    internal static class lypju
    {
        // ==============================================================================================================
        // --- private members (base64) ---

        // transform buffer length
        private const int czjpa = 12 * 1024;  // == 768 * 16 == 1024 * 12 - must be dividable by 3

        // Reads a \p stream to the end and outputs the data through a \p writer.
        // Returns the count of bytes read and written.
        public static etahy<long, long> nlsyl(this System.IO.Stream stream, zkvnu writer)
        {
            // index counts the leftover bytes kept at the start of buffer from the previous read.
            int index = 0;
            long bytesRead = 0;
            long bytesWritten = 0;

            byte[] buffer = new byte[czjpa];
            for (;;)
            {
                // read up to (buffer.Length - index) bytes from the stream
                int count = stream.Read(buffer, index, buffer.Length - index);
                if (count > 0)
                {
                    bytesRead = bytesRead + (count);

                    int length = (index + count);
                    // Only whole 3-byte groups are written. Example: with no leftover, a 1000-byte
                    // read gives length 1000 and indexLimit 999, and the last byte moves to
                    // buffer[0] for the next read.
                    int indexLimit = length - (length % 3);

                    if (indexLimit > 0)
                        bytesWritten += writer.kjdmn(buffer, 0, indexLimit);

                    // move the remaining bytes to the beginning of the array
                    index = (length - indexLimit);
                    if (index > 0)
                        System.Array.Copy(buffer, indexLimit, buffer, 0, index);
                    
                    continue;
                }

                // stream end, complete transmission by last block
                if (index > 0)
                    bytesWritten += writer.kjdmn(buffer, 0, index);

                // bytesRead counts input bytes; bytesWritten sums what kjdmn reports, which for
                // the Stream overload below is the number of Base64 characters.
                return new etahy<long, long>(bytesRead, bytesWritten);
            }
        }

        public static zzmlc fqnym(this zzmlc names)
        {
            zzmlc lowerNames = new zzmlc();
            // Fills a separate collection by passing each name and value reported by jyyiw to
            // wcmgz.
            names.jyyiw((name, value, user) => lowerNames.wcmgz(name, value), null);
            return lowerNames;
        }

        public static string trwov(this string str, long start, long count)
        {
            // substring only accepts integers
            if (start > System.Int32.MaxValue)
                throw new System.OverflowException("Offset is too big.");

            if (count > System.Int32.MaxValue)
                throw new System.OverflowException("Count is too big.");

            // Values above Int32.MaxValue throw OverflowException first; negative or out-of-range
            // values are left to Substring, which throws ArgumentOutOfRangeException.
            return str.Substring((int)start, (int)count);
        }

        public static bool jhyrj(this Rebex.Net.GraphMessageFields flags, Rebex.Net.GraphMessageFields testedFlags)
        {
            // True only when every bit of testedFlags is set; a zero testedFlags always yields
            // true.
            return (flags & testedFlags) == testedFlags;
        }

        public static int bvhvt(this System.IO.Stream stream, string str)
        {
            // Returns the number of bytes written, one per character under ASCII.
            byte[] buffer = Rebex.EncodingTools.ASCII.GetBytes(str);
            chgbl.cahws(stream, buffer);
            return buffer.Length;
        }

        public static int edmgv(this System.IO.Stream stream, string str)
        {
            // The returned byte count can exceed the string length, because "é" encodes to 2
            // bytes.
            byte[] buffer = Rebex.EncodingTools.UTF8.GetBytes(str);
            chgbl.cahws(stream, buffer);
            return buffer.Length;
        }

        // Writes the data to the underlying \p stream with Base64 encoding.
        private static int kjdmn(this System.IO.Stream stream, byte[] buffer, int offset, int count)
        {
            // The output has 4 characters for each started 3-byte group, so 999 input bytes return
            // 1332.
            string str = System.Convert.ToBase64String(buffer, offset, count);
            return stream.bvhvt(str);
        }

        // ==============================================================================================================

        public static System.Net.WebHeaderCollection trzku(this zzmlc headers, bool keepAll = true)
        {
            System.Net.WebHeaderCollection webHeaders = new System.Net.WebHeaderCollection();
            headers.jyyiw((name, value, user) =>
            {
                // With keepAll, entries that WebHeaderCollection rejects with ArgumentException
                // are skipped so the rest still copy; without it the exception propagates.
                if (keepAll)
                {
                    try
                    {
                        ((NameValueCollection)webHeaders).Add(name, value);
                    }
                    catch (System.ArgumentException)
                    {
                    }
                }
                else
                {
                    ((NameValueCollection)webHeaders).Add(name, value);
                }
            }, null);

            return webHeaders;
        }

        // ==============================================================================================================

        internal static string rhlej(this kqtkv error, string operationString)
        {
            // error or empty message
            if (error == null || (string.IsNullOrEmpty(error.yimky) && string.IsNullOrEmpty(error.wgpfs)))
                return operationString.nahsv(".");

            // empty code, all information is in message
            if (string.IsNullOrEmpty(error.wgpfs))
                return string.Format("{0}.", error.yimky.rasxi("UnspecifiedError"));

            // full error message
            return string.Format("{0} - {1}", error.yimky.rasxi("UnspecifiedError"), error.wgpfs.nahsv("."));
        }

        public static string nahsv(this string str, string end)
        {
            // A null string becomes just the ending; "Failed" becomes "Failed." and "Failed."
            // stays as it is.
            if (str == null)
                return end;

            if (!str.EndsWith(end, System.StringComparison.Ordinal))
                return str + end;

            return str;
        }

        public static string rasxi(this string str, string fallbackValue)
        {
            // Both null and empty text take the fallback.
            if (string.IsNullOrEmpty(str))
                return fallbackValue;

            return str;
        }
    }
}
