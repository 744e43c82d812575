/*
 * Extends the disposable kjtxz with rhilh, which takes a buffer, an offset and a count.
 */
using System.Security.Cryptography;

namespace huxpi
{
    using System.Security.Cryptography;

    internal interface loikt : kjtxz, System.IDisposable
    {
        void rhilh(byte[] buffer, int offset, int count);
    }
}
