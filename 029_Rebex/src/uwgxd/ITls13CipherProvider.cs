/*
 * Contract for factories that build TLS 1.3 ciphers and transforms from a standard cipher suite
 * and a direction, each with an overload that also takes a mode, and that are disposable.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using System;

namespace uwgxd
{
    internal interface ITls13CipherProvider : biksq, IDisposable
    {
        sfsyh CreateCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qecel direction, vsylx mode);
        sfsyh CreateCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qecel direction);
        cjkbe CreateTransform(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qecel direction, vsylx mode);
        cjkbe CreateTransform(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qecel direction);
    }
}
