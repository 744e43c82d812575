/*
 * Stores and finds TlsSession objects keyed by session id byte arrays.
 */
using Rebex.Net;

namespace tomjb;

internal interface ITlsSessionCache
{
    void Store(byte[] sessionId, TlsSession session);
    TlsSession Find(byte[] sessionId);
}
