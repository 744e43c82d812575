/*
 * Wraps a stream in FlushOnDisposeStream unless it already is one, in which case the same instance
 * is returned and the given callback and metaState are ignored, so wrappers never nest.
 */
namespace przdo
{
    using System;
    using System.IO;

    internal static class FlushOnDisposeStreamExtensions
    {
        public static Stream WithFlushOnDispose(this Stream sourceStream, itsro callback, zbwdn metaState)
        {
            if (sourceStream == null)
            {
                throw new ArgumentNullException(bg.ck(45585));
            }

            if (callback == null)
            {
                throw new ArgumentNullException(bg.ck(45568));
            }

            FlushOnDisposeStream byteCountStream = sourceStream as FlushOnDisposeStream;
            if (sourceStream is not FlushOnDisposeStream)
            {
                // A null metaState reaches the constructor, which throws ArgumentNullException.
                byteCountStream = new FlushOnDisposeStream(sourceStream, metaState, callback);
            }

            return byteCountStream;
        }
    }
}
