/*
 * Creates client or server handshake states from an id and a bvfej log, optionally with cpooh
 * options, and uses Transition to turn an existing state into one for a given next HandshakeState.
 */
using System;

namespace tomjb;

internal interface IHandshakeStateFactory : IDisposable
{
    IHandshakeState CreateClient(int id, bvfej log);
    IHandshakeState CreateServer(int id, bvfej log);
    IHandshakeState CreateClient(int id, cpooh options, bvfej log);
    IHandshakeState CreateServer(int id, cpooh options, bvfej log);
    IHandshakeState Transition(IHandshakeState state, HandshakeState next);
    IHandshakeState Transition(IHandshakeState state, HandshakeState next, cpooh options);
}
