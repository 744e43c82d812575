/*
 * Handshake process contract: run it asynchronously, abort it, and read its progress, counter and
 * xtmmb result.
 */
namespace snsrg
{
using System;

internal interface IHandshakeProcess : wprgr
{
HandshakeProgress Progress { get; }

tbohi<int> Counter { get; }

sfpwa RunAsync();

void Abort();

xtmmb GetResult();
}
}
