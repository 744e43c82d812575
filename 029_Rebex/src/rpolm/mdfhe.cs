/*
 * Mirrors lrqpm's shape, but its factories return nlocb and wedef.
 */
using System;
using Rebex.Net.Tls13;

namespace rpolm
{
    internal interface mdfhe : qrult, IDisposable
    {
        /// <summary>
        /// ssvrq and amvos take an extra ohdtv argument; amyds and uubzt omit it.
        /// </summary>
        nlocb ssvrq(StandardCipherSuite p0, apaas p1, ohdtv p2);
        nlocb amyds(StandardCipherSuite p0, apaas p1);
        wedef amvos(StandardCipherSuite p0, apaas p1, ohdtv p2);
        wedef uubzt(StandardCipherSuite p0, apaas p1);
    }
}
