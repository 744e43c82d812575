/*
 * Declares a disposable provider that builds ciphers and key schedules from a TLS 1.3 cipher suite
 * and a secret, each with or without an options value.
 */
using System;

namespace ccwsx
{
    internal interface ITls13CipherProvider : ejibn, IDisposable
    {
        oxatv CreateCipher(Rebex.Net.Tls13.StandardCipherSuite suite, upozi secret, kzxhd options);
        oxatv CreateCipher(Rebex.Net.Tls13.StandardCipherSuite suite, upozi secret);
        anxpw CreateKeySchedule(Rebex.Net.Tls13.StandardCipherSuite suite, upozi secret, kzxhd options);
        anxpw CreateKeySchedule(Rebex.Net.Tls13.StandardCipherSuite suite, upozi secret);
    }
}
