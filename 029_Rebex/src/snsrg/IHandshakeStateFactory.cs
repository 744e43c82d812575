/*
 * Builds client or server IHandshakeState objects from an id and settings, with or without a ccesk
 * context. It also produces the state for a new HandshakeStage from an existing state.
 */
using System;

namespace snsrg
{
    internal interface IHandshakeStateFactory : IDisposable
    {
        IHandshakeState CreateClient(int id, kvuyz settings);

        IHandshakeState CreateServer(int id, kvuyz settings);

        IHandshakeState CreateClient(int id, ccesk context, kvuyz settings);

        IHandshakeState CreateServer(int id, ccesk context, kvuyz settings);

        IHandshakeState Transition(IHandshakeState state, HandshakeStage stage);

        IHandshakeState Transition(IHandshakeState state, HandshakeStage stage, ccesk context);
    }
}
