/*
 * Disposable provider whose members each take a Rebex.Net.Tls13.StandardCipherSuite and return a
 * per-suite object or a bool; jpnik instead returns a zwdyg of suites, and ihwez extends this
 * contract.
 */
using System;

namespace juqbu
{
    interface beiea :
        IDisposable
    {
        xfsnl jflpg(Rebex.Net.Tls13.StandardCipherSuite p0);
        bool nwarc(Rebex.Net.Tls13.StandardCipherSuite p0);
        igzym emrlx(Rebex.Net.Tls13.StandardCipherSuite p0);
        hejrr kphdy(Rebex.Net.Tls13.StandardCipherSuite p0);
        elmhp nlmxh(Rebex.Net.Tls13.StandardCipherSuite p0);
        zwdyg<Rebex.Net.Tls13.StandardCipherSuite> jpnik();
    }
}
