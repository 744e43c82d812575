/*
 * Stores and loads a TlsSession by a byte[] id. Arrays compare by reference unless a comparer that
 * checks their contents is supplied.
 */
namespace pndmn {
    using Rebex.Net;
    internal interface ITlsSessionStore {
        void Store(byte[] sessionId,TlsSession session);
        TlsSession Load(byte[] sessionId);
    }
}
