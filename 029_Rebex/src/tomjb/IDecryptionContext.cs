/*
 * Decrypting key context that combines ahcqp with IKeyContext and attaches to an atfln state.
 */
using System;
using Rebex;

namespace tomjb;

internal interface IDecryptionContext : ahcqp, IKeyContext, IDisposable
{
    void Attach(atfln state);
}
