/*
 * Extends qrult with four cipher-suite-keyed factories: two return cglwk and two return eahex.
 */
using System;
using Rebex.Net.Tls13;

namespace rpolm
{
    internal interface lrqpm : qrult, IDisposable
    {
        /// <summary>
        /// Each pair differs only by the extra ohdtv argument; vtjql and nozpu omit it.
        /// </summary>
        cglwk jvmqo(StandardCipherSuite p0, apaas p1, ohdtv p2);
        cglwk vtjql(StandardCipherSuite p0, apaas p1);
        eahex lsoef(StandardCipherSuite p0, apaas p1, ohdtv p2);
        eahex nozpu(StandardCipherSuite p0, apaas p1);
    }
}
