/*
 * Decides whether a handshake move is permitted, checked by HandshakeState values, by pdyha
 * states, or by a parsed nixvj message.
 */
namespace gnyis;

interface IHandshakeRules
{
    bool IsTransitionAllowed(HandshakeState from, HandshakeState to, HandshakeType messageType);
    bool IsStateTransitionAllowed(pdyha from, pdyha to, HandshakeType messageType);
    bool IsMessageAllowed(pdyha from, pdyha to, nixvj message);
}
