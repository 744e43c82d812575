/*
 * The same four-method pattern as gaoty, but with a wyyfu setup, returning lljjr and ksfud; ksfud
 * is the protection type that fqyli takes.
 */
using Rebex.Net;
using Rebex.Net.Tls13;

namespace ityul
{
    internal interface ngqea : yhhyc, System.IDisposable
    {
        lljjr ajluj(StandardCipherSuite cipherSuite, wyyfu setup, lflaq keys);
        lljjr ndsew(StandardCipherSuite cipherSuite, wyyfu setup);
        ksfud qwmad(StandardCipherSuite cipherSuite, wyyfu setup, lflaq keys);
        ksfud fpsni(StandardCipherSuite cipherSuite, wyyfu setup);
    }
}
