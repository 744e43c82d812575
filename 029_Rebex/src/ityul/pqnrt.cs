/*
 * The same four-method pattern as gaoty, with a wyyfu setup, returning ysexy and fuqdz; fuqdz is
 * the protection type that mhhsr takes.
 */
using Rebex.Net;
using Rebex.Net.Tls13;

namespace ityul
{
    internal interface pqnrt : yhhyc, System.IDisposable
    {
        ysexy higll(StandardCipherSuite cipherSuite, wyyfu setup, lflaq keys);
        ysexy hagtg(StandardCipherSuite cipherSuite, wyyfu setup);
        fuqdz brcay(StandardCipherSuite cipherSuite, wyyfu setup, lflaq keys);
        fuqdz hchuv(StandardCipherSuite cipherSuite, wyyfu setup);
    }
}
