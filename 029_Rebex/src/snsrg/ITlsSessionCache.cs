/*
 * Stores and looks up TlsSession objects keyed by session id byte arrays.
 */
using Rebex.Net;

namespace snsrg
{
internal interface ITlsSessionCache
{
void Store(byte[] sessionId, TlsSession session);

TlsSession Find(byte[] sessionId);
}
}
