/*
 * Three transition checks: between knmct states, between handshake states for a message type, or
 * between handshake states for a tuovx transition.
 */
namespace xaaom;

internal interface IStateTransitionValidator
{
    bool IsValidTransition(knmct from, knmct to, TlsHandshakeType messageType);

    bool IsValidTransition(IHandshakeState from, IHandshakeState to, TlsHandshakeType messageType);

    bool IsValidTransition(IHandshakeState from, IHandshakeState to, tuovx transition);
}
