/*
 * Pairs a producer of ylgwm from lcova and ohaze with a byte-checking predicate.
 */
using System;

namespace rpolm
{
    internal interface ofpwd : IDisposable
    {
        ylgwm mltei(lcova p0, ohaze p1);
        bool sqfxw(lcova p0, ohaze p1, iqizc<byte> p2);
    }
}
