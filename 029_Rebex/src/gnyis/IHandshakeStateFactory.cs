/*
 * Creates client or server pdyha states, optionally seeded with ptcaj data, and moves a state to a
 * target HandshakeState. Creation and transitions both return a pdyha, so callers must keep the
 * returned state.
 */
using System;

using Rebex.Security.Certificates;

namespace gnyis;

interface IHandshakeStateFactory : IDisposable
{
	pdyha CreateClientState(int id, tyfvo options);
	pdyha CreateServerState(int id, tyfvo options);
	pdyha CreateClientStateWith(int id, ptcaj data, tyfvo options);
	pdyha CreateServerStateWith(int id, ptcaj data, tyfvo options);
	pdyha Transition(pdyha state, HandshakeState target);
	pdyha TransitionWith(pdyha state, HandshakeState target, ptcaj data);
}
