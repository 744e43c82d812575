/*
 * Declares signing and verifying, plus disposal of held resources.
 */
namespace cybas;

using System;

internal interface ISignatureProvider : IDisposable
{
    ihdds Sign(aneil p0, iuiyk p1);
    bool Verify(aneil p0, iuiyk p1, opxuh<byte> p2);
}
