/*
 * Per-StandardCipherSuite lookups returning ewyvp, qeylo, nygnx and wsqyu, a bool test for each
 * suite, and kbufz returning a list of suites.
 */
using System;
using Rebex.Net.Tls13;

namespace fenronix
{
    internal interface vifhd : IDisposable
    {
        ewyvp whqzb(StandardCipherSuite cipherSuite);

        bool qytua(StandardCipherSuite cipherSuite);

        qeylo tfsxd(StandardCipherSuite cipherSuite);

        nygnx iyphx(StandardCipherSuite cipherSuite);

        wsqyu tfuzz(StandardCipherSuite cipherSuite);

        xmfen<StandardCipherSuite> kbufz();
    }
}
