/*
 * The same four-method pattern as gaoty with an mgwjv setup, returning xecjw and ksfud; ksfud is
 * the protection type that fqyli takes.
 */
using Rebex.Net;
using Rebex.Net.Tls13;

namespace ityul
{
    internal interface rewsl : yhhyc, System.IDisposable
    {
        xecjw qield(StandardCipherSuite cipherSuite, mgwjv setup, lflaq keys);
        xecjw wrybf(StandardCipherSuite cipherSuite, mgwjv setup);
        ksfud wraiu(StandardCipherSuite cipherSuite, mgwjv setup, lflaq keys);
        ksfud lkqub(StandardCipherSuite cipherSuite, mgwjv setup);
    }
}
