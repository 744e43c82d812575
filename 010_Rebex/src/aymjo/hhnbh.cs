/*
 * Contract that yields ejbpv values looked up by a string, a ghsrh or a wqmsy, each with an
 * overload that also takes an ejbpv. It lists strings and ejbpv values, and returns hhnbh from
 * four methods, with gcdtg applying a supplied function.
 */
using System;
using System.Collections.Generic;

namespace aymjo
{
    internal interface hhnbh
    {
        bool ibuqf { get; }

        ejbpv huath(string p0);
        ejbpv mmalj(string p0, ejbpv p1);

        ejbpv pwpuv(ghsrh p0);
        ejbpv hpdyx(ghsrh p0, ejbpv p1);

        ejbpv rfvdn(wqmsy p0);
        ejbpv tanyh(wqmsy p0, ejbpv p1);

        IEnumerable<string> ahmis();
        IEnumerable<ejbpv> xzggt();

        hhnbh cadsz(string p0, ejbpv p1);
        hhnbh obhpu(string p0);

        hhnbh zbyaz(hhnbh p0);
        hhnbh gcdtg(Func<hhnbh, hhnbh> p0);
    }
}
