/*
 * Adds a Stream extension that rejects a null transform, then passes the stream and
 * transform.nqxfv() to emfty.khvfk.
 */
using System;
using System.IO;

namespace hutfu
{
    internal static class StreamWrapperExtensions
    {
        internal static Stream Wrap(this Stream stream, ptbxl transform)
        {
            // Only transform is checked for null here; stream is passed on as given.
            bool flag = transform == null;
            if (flag)
            {
                throw new ArgumentNullException(k.z(15680));
            }
            return emfty.khvfk(stream, transform.nqxfv(), null);
        }
    }
}
