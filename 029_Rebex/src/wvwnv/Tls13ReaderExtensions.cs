/*
 * Adds TLS 1.3 parsing helpers to brwdf readers: fixed three-byte values, byte runs, arrays, ASCII
 * text and lists bounded by a byte length. Other helpers return slices of jpszf() measured from
 * upskv, which the code treats as the current position, with cawme as the end. Every helper except
 * ReadList first rejects a null reader with ArgumentNullException.
 */
using System;
using System.Text;
using Rebex;

namespace wvwnv
{
    internal static class Tls13ReaderExtensions
    {
        public static resfh ReadThreeByteValue(this brwdf reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            var first = reader.wmxri();
            var second = reader.wmxri();
            var third = reader.wmxri();

            // The constructor arguments are in reverse read order: the first byte read is passed
            // last.
            return new resfh(third, second, first);
        }

        public static hqtim<byte> ReadBytes(this brwdf reader, int length)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            // A length of zero returns bulvg.ijygl without touching the reader.
            return length == 0 ? bulvg.ijygl : reader.pohdz(length);
        }

        public static TITem[] ReadArray<TITem>(this brwdf reader, Func<brwdf, TITem> readItem, int numberOfElements)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            if (numberOfElements < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(numberOfElements));
            }

            // A count of zero gives an empty array and readItem is never called; otherwise each
            // call to readItem continues from where the previous one left the reader.
            var items = new TITem[numberOfElements];

            for (var i = 0; i < numberOfElements; i++)
            {
                items[i] = readItem(reader);
            }

            return items;
        }

        public static bool IsAtEnd(this brwdf reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            return reader.upskv == reader.cawme;
        }

        public static string ReadAsciiString(this brwdf reader, int length)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }

            // Checked before decoding so GetString never reads past cawme. Example: with upskv 10
            // and cawme 14, a length of up to 4 is allowed, and 5 throws aqkdc.
            if (length > reader.cawme - reader.upskv)
            {
                throw new aqkdc("Not enough data available.");
            }

            var data = reader.jpszf().vzqnn();
            // The index into kndva is geyuy plus upskv, so decoding starts at the reader's
            // position within the array that vzqnn returns.
            var text = EncodingTools.ASCII.GetString(data.kndva, data.geyuy + reader.upskv, length);
            reader.zslkf(length);

            return text;
        }

        public static hqtim<byte> GetRemaining(this brwdf reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            return reader.jpszf().qemdf(reader.upskv);
        }

        public static hqtim<byte> GetRange(this brwdf reader, int offset, int length)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            // The offset counts from upskv, not from the start of jpszf(); for example, upskv 6,
            // offset 2 and length 3 give ryxmw a start of 8 and a length of 3.
            return reader.jpszf().ryxmw(reader.upskv + offset, length);
        }

        public static hqtim<byte> GetRemainingFrom(this brwdf reader, int offset)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            return reader.jpszf().qemdf(reader.upskv + offset);
        }

        /// <summary>
        /// There is no null check here. With length 0 the reader is never touched, so an empty list
        /// comes back; otherwise the first read of upskv on a null reader throws
        /// NullReferenceException.
        /// </summary>
        public static hqtim<TItem> ReadList<TItem>(this brwdf reader, Func<brwdf, TItem> readItem, int length)
        {
            // length is a byte budget, not an item count; each item's size is measured by how far
            // upskv moved while reading it.
            int consumed = 0;

            jgshr<TItem, rwhzh<TItem>> builder = wamip.qngew<TItem>(8);

            while (consumed < length)
            {
                var start = reader.upskv;

                var item = readItem(reader);

                builder.nggty(item);

                consumed += (reader.upskv - start);
            }

            // Only overshoot is an error. Example: length 5 with 2-byte items reads items starting
            // at 0, 2 and 4, consumed reaches 6, and Tls13SyntaxException is thrown.
            if (consumed > length)
            {
                throw new Rebex.Net.Tls13.Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
            }

            // mhbwc.dqddv decides whether the finished list comes from builder.xtchb or
            // builder.ryefh.
            return (hqtim<TItem>)(mhbwc.dqddv ? builder.xtchb() : builder.ryefh());
        }
    }
}
