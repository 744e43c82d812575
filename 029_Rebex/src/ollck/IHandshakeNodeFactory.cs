/*
 * Creates client or server nodes from an int id and settings, with or without a legyn context.
 * Advance produces the node for a target HandshakeState from an existing node, optionally with a
 * context.
 */
namespace ollck;

internal interface IHandshakeNodeFactory : System.IDisposable
{
	IHandshakeNode CreateClient(int id, jihxu settings);

	IHandshakeNode CreateServer(int id, jihxu settings);

	IHandshakeNode CreateClient(int id, legyn context, jihxu settings);

	IHandshakeNode CreateServer(int id, legyn context, jihxu settings);

	IHandshakeNode Advance(IHandshakeNode node, HandshakeState state);

	IHandshakeNode Advance(IHandshakeNode node, HandshakeState state, legyn context);
}
