/*
 * Disposable factory building IRecordEncryptor and jlwtc decryptor instances from a
 * StandardCipherSuite and a cdijs secret; each kind has an overload also taking kxuzf keys.
 */
using System;

using Rebex.Net.Tls13;

namespace njybm {
    internal interface IRecordProtectionFactory : afvpb, IDisposable {
        IRecordEncryptor CreateEncryptor(StandardCipherSuite suite, cdijs secret, kxuzf keys);
        IRecordEncryptor CreateEncryptor(StandardCipherSuite suite, cdijs secret);
        jlwtc CreateDecryptor(StandardCipherSuite suite, cdijs secret, kxuzf keys);
        jlwtc CreateDecryptor(StandardCipherSuite suite, cdijs secret);
    }
}
