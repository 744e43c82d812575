/*
 * Encryption counterpart: a five-span Encrypt, a sequence-number setter and disposal.
 */
namespace cybas;

using System;

internal interface IAeadEncryptor : iptdw, IDisposable
{
    int Encrypt(opxuh<byte> p0, opxuh<byte> p1, opxuh<byte> p2, opxuh<byte> p3, opxuh<byte> p4);
    void SetSequence(ISequenceNumber p0);
}
