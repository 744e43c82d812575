/*
 * Three yes-or-no checks: whether a state change is allowed for a message type, whether a move
 * between nodes is allowed, and whether an extension is allowed.
 */
namespace ollck;

internal interface IHandshakeRules
{
	bool IsTransitionAllowed(HandshakeState fromState, HandshakeState toState, HandshakeType messageType);

	bool IsNodeTransitionAllowed(IHandshakeNode current, IHandshakeNode next, HandshakeType messageType);

	bool IsExtensionAllowed(IHandshakeNode current, IHandshakeNode next, silkc extension);
}
