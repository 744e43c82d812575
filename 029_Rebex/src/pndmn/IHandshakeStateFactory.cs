/*
 * Creates client or server pndmn.vvszy states from an id and a log, optionally with pndmn.onitq
 * options. Transition moves an existing state to a given HandshakeState.
 */
namespace pndmn {
    using Rebex;
    internal interface IHandshakeStateFactory : System.IDisposable   {
        pndmn.vvszy CreateClientState(int id,pndmn.bfqje log);
        pndmn.vvszy CreateServerState(int id,pndmn.bfqje log);
        pndmn.vvszy CreateClientStateWithOptions(int id,pndmn.onitq options,pndmn.bfqje log);
        pndmn.vvszy CreateServerStateWithOptions(int id,pndmn.onitq options,pndmn.bfqje log);
        pndmn.vvszy Transition( pndmn.vvszy current, pndmn.HandshakeState next);
        pndmn.vvszy TransitionWithOptions(pndmn.vvszy current, pndmn.HandshakeState next, pndmn.onitq options);
    }
}
