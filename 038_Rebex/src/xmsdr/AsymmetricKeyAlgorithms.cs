/*
 * Flag bits for asymmetric key algorithms, with named unions built from them. For example,
 * HasFlag(Ecc) on Ed25519AndX25519 is true because 193 contains both 1 and 64.
 */
using System;


namespace xmsdr
{
    [Flags]
    internal enum AsymmetricKeyAlgorithms
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Flag128 = 128,
        Flag256 = 256,
        Flag512 = 512,
        Flag1024 = 1024,
        Flag32768 = 32768,
        Rsa = Flag1 | Flag32,
        Ecc = Flag1 | Flag64,
        Any = Flag1 | Flag32 | Flag64,
        Ed25519AndX25519 = Flag1 | Flag64 | Flag128,
        Ec25519 = Flag4 | Flag8 | Flag16 | Flag1024
    }
}
