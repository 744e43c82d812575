/*
 * eicta takes a byte-array id with a TlsSession; dvdon returns a TlsSession for a byte-array id.
 */
namespace xaaom
{
    internal interface ybtcn
    {
        void eicta(byte[] sessionId, Rebex.Net.TlsSession session);
        Rebex.Net.TlsSession dvdon(byte[] sessionId);
    }
}
