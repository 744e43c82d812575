/*
 * Encrypting counterpart of IDecryptionContext: zxaob plus IKeyContext, attached to an atfln
 * state.
 */
using System;
using Rebex;

namespace tomjb;

internal interface IEncryptionContext : zxaob, IKeyContext, IDisposable
{
    void Attach(atfln state);
}
