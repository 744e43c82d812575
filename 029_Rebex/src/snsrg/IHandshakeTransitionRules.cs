/*
 * Decides whether moving between stages or states is allowed, judged either by a handshake message
 * type code or by a given message.
 */
namespace snsrg
{
internal interface IHandshakeTransitionRules
{
bool CanTransition(HandshakeStage source, HandshakeStage target, TlsHandshakeTypeCode messageType);

bool CanTransition(IHandshakeState source, IHandshakeState target, TlsHandshakeTypeCode messageType);

bool CanTransition(IHandshakeState source, IHandshakeState target, xxrnk message);
}
}
