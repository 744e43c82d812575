/*
 * Queries keyed by StandardCipherSuite, plus atvcf, which lists the suites it handles; lrqpm and
 * mdfhe build on it.
 */
using System;
using Rebex.Net.Tls13;

namespace rpolm
{
    internal interface qrult : IDisposable
    {
        brgch abmrm(StandardCipherSuite p0);
        /// <summary>
        /// A bool check on a suite, separate from the four per-suite factories.
        /// </summary>
        bool noyte(StandardCipherSuite p0);
        sbxpf pdnwf(StandardCipherSuite p0);
        srctv gkvck(StandardCipherSuite p0);
        rgjwz dqkxz(StandardCipherSuite p0);
        iqizc<StandardCipherSuite> atvcf();
    }
}
