/*
 * Declares decryption over five byte spans, a sequence setter, and disposal.
 */
namespace cybas;

using System;

internal interface IAeadDecryptor : iptdw, IDisposable
{
    void SetSequence(fytub p0);
    int Decrypt(opxuh<byte> p0, opxuh<byte> p1, opxuh<byte> p2, opxuh<byte> p3, opxuh<byte> p4);
}
