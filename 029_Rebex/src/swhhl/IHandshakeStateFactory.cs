/*
 * Creates client or server handshake states from an id and settings, optionally seeded from a
 * nwopy session. Transition derives the state for a new kind from an existing state.
 */
namespace swhhl {
internal interface IHandshakeStateFactory : System.IDisposable {
	IHandshakeState CreateClientState(int id, yxnba settings);
	IHandshakeState CreateServerState(int id, yxnba settings);
	IHandshakeState CreateClientState(int id, nwopy session, yxnba settings);
	IHandshakeState CreateServerState(int id, nwopy session, yxnba settings);
	IHandshakeState Transition(IHandshakeState state, HandshakeStateKind kind);
	IHandshakeState Transition(IHandshakeState state, HandshakeStateKind kind, nwopy session);
}
}
