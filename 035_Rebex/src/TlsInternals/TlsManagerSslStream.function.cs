/*
 * Interface exposing an SslStream flag, a peek buffer setter and the network channel.
 */
using System.Net.Security;


namespace TlsInternals
{
    interface ITlsStreamSource
    {
        bool IsSslStream { get; }


        void SetPeekBuffer(PeekBuffer peekBuffer);


        NetworkChannel NetworkStream { get; }
    }
}
