/*
 * Static helpers that start a read, a write or an asynchronous dispose on any Stream and hand back
 * a zeodo<int> or smsua result. gonxb and fjgwq forward to klmqr and ouobt with zcciv.omdnp as the
 * token. Those pick one of three paths. A gbulo with erdby set (xssmw with yepsl for writes) runs
 * its own method. MemoryStream and wotdv get a plain synchronous call. Any other stream uses
 * BeginRead/BeginWrite with a gjtog completion as state, finished by the static callbacks below.
 * When the token's erixs flag is set, the result is passed through cnyex together with the token.
 */
using System;
using System.IO;

namespace swhhl
{
    [nrxir]
    internal static class bsoht
    {
        private const string NotAsyncDisposableMessage = "Stream does not support IAsyncDisposable interface.";

        [nrxir]
        public static zeodo<int> gonxb(Stream stream, byte[] buffer, int offset, int count)
        {
            return klmqr(stream, buffer, offset, count, zcciv.omdnp);
        }

        [nrxir]
        public static zeodo<int> klmqr(Stream stream, byte[] buffer, int offset, int count, zcciv cancellation)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            zeodo<int> result;
            gbulo reader = stream as gbulo;
            if (reader != null && reader.erdby)
            {
                result = reader.nrqwp(buffer, offset, count, cancellation);
            }
            else
            {
                // Paměťové streamy čti synchronně
                if (stream is MemoryStream || stream is wotdv)
                {
                    // mjurh is called before the synchronous call, and the result is returned
                    // directly, so this path skips the cnyex step at the end.
                    cancellation.mjurh();
                    return umksq.nthze<int>(stream.Read(buffer, offset, count));
                }

                // The stream is stored in the completion so that OnReadCompleted can get it back
                // through hrymq.dvjte and call EndRead on it.
                gjtog<int> completion = new gjtog<int>(stream);
                stream.BeginRead(buffer, offset, count, ReadCallback, completion);
                // hrymq is returned at once and only gets its value later, when ReadCallback runs.
                result = completion.hrymq;
            }

            if (cancellation.erixs)
            {
                result = cnyex.vwegh(result, cancellation);
            }
            return result;
        }

        [nrxir]
        public static smsua fjgwq(Stream stream, byte[] buffer, int offset, int count)
        {
            return ouobt(stream, buffer, offset, count, zcciv.omdnp);
        }

        [nrxir]
        public static smsua ouobt(Stream stream, byte[] buffer, int offset, int count, zcciv cancellation)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            smsua result;
            xssmw writer = stream as xssmw;
            if (writer != null && writer.yepsl)
            {
                result = writer.WriteAsync(buffer, offset, count, cancellation);
            }
            else
            {
                // Do paměťových streamů zapisuj synchronně
                if (stream is MemoryStream || stream is wotdv)
                {
                    cancellation.mjurh();
                    stream.Write(buffer, offset, count);
                    return umksq.awwhf;
                }

                gjtog<xdnbv> completion = new gjtog<xdnbv>(stream);
                stream.BeginWrite(buffer, offset, count, WriteCallback, completion);
                result = completion.hrymq;
            }

            if (cancellation.erixs)
            {
                result = cnyex.inhis(result, cancellation);
            }
            return result;
        }

        /// <summary>
        /// Created once and reused for every BeginRead instead of allocating a new delegate per
        /// call.
        /// </summary>
        private static readonly AsyncCallback ReadCallback = new AsyncCallback(OnReadCompleted);

        private static void OnReadCompleted(IAsyncResult asyncResult)
        {
            gjtog<int> completion = asyncResult.AsyncState as gjtog<int>;
            Stream source = completion.hrymq.dvjte as Stream;
            try
            {
                int count = source.EndRead(asyncResult);
                // The count from EndRead, or the exception it throws, is handed to the completion
                // through eeltq or cdnyu instead of escaping on the callback thread.
                completion.eeltq(count);
            }
            catch (Exception error)
            {
                completion.cdnyu(error);
            }
        }

        private static readonly AsyncCallback WriteCallback = new AsyncCallback(OnWriteCompleted);

        private static void OnWriteCompleted(IAsyncResult asyncResult)
        {
            gjtog<xdnbv> completion = asyncResult.AsyncState as gjtog<xdnbv>;
            Stream source = completion.hrymq.dvjte as Stream;
            try
            {
                source.EndWrite(asyncResult);
                // A write has no result, so the completion is finished with xdnbv.hnihb.
                completion.eeltq(xdnbv.hnihb);
            }
            catch (Exception error)
            {
                completion.cdnyu(error);
            }
        }

        [nrxir]
        public static smsua cxele(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            kamxo asyncDisposable = stream as kamxo;
            // A stream that is not a kamxo fails with InvalidOperationException rather than
            // falling back to a synchronous Dispose.
            if (!(stream is kamxo))
            {
                throw new InvalidOperationException(NotAsyncDisposableMessage);
            }
            return asyncDisposable.xnnhh();
        }
    }
}
