/*
 * Server-side factory for three things: a transport for an IServerSession, an ICryptoProvider, and
 * an ISshAuthenticator for each session, user and service name.
 */
namespace pndmn {
    internal interface ISshServerContext {
        pndmn.cyqgu<pndmn.rmmqi> CreateTransport( pndmn.IServerSession session,bool isServer);
        pndmn.ICryptoProvider GetCryptoProvider();
        pndmn.ISshAuthenticator CreateAuthenticator( pndmn.IServerSession session, System.Net.EndPoint remoteEndPoint,string userName,string serviceName);
    }
}
