/*
 * Decides whether a move between states is allowed. The check can use raw HandshakeState values,
 * pndmn.vvszy objects with a message type, or the message itself.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface IHandshakeTransitionPolicy {
        bool IsStateTransitionAllowed(pndmn.HandshakeState current,pndmn.HandshakeState next,pndmn.Tls13HandshakeType messageType);
        bool IsTransitionAllowed(pndmn.vvszy current,pndmn.vvszy next,pndmn.Tls13HandshakeType messageType);
        bool IsMessageAllowed(pndmn.vvszy current,pndmn.vvszy next,pndmn.cvudr message);
    }
}
