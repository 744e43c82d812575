/*
 * Produces aihdw<vjddj> from bytes, gixmh and the wedef values built by mdfhe.
 */
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface wplcx
    {
        aihdw<vjddj> gjmih(iqizc<byte> p0, paukb<gixmh> p1, paukb<wedef> p2, kknyy p3);
    }
}
