/*
 * Server-side state for an initial ClientHello that only passes its dependencies and the
 * Server_InitialClientHello id to StateBase, overriding nothing.
 */
namespace TlsApi.State
{
    internal class TlsClientHelloState : StateBase
    {
        public TlsClientHelloState(
            TlsHandshakeConnectionStateFactory handshakeConnectionStateFactory,
            StateBase previousState,
            TlsHandshakeSerializer handshakeSerializer) : 
                base(handshakeConnectionStateFactory, handshakeSerializer, previousState, EState.Server_InitialClientHello)
        {
        }
    }
}
