/*
 * Disposable. For a StandardCipherSuite it gives fimzi, nlceg, olkbq or sasdg objects or a bool
 * from mjjmg, and wgehc returns suites as an mtyfy.
 */
using System;
using Rebex.Net.Tls13;

namespace belreno
{
    interface noese : IDisposable
    {
        fimzi wxdwp(StandardCipherSuite suite);

        bool mjjmg(StandardCipherSuite suite);

        nlceg hxhnq(StandardCipherSuite suite);

        olkbq ewhbl(StandardCipherSuite suite);

        sasdg utgiv(StandardCipherSuite suite);

        mtyfy<StandardCipherSuite> wgehc();
    }
}
