/*
 * Declares a disposable eyaek factory that builds jpdog protectors and xutyl unprotectors from a
 * TLS 1.3 cipher suite and ohqvr keys.
 */
using System;
using Rebex.Net.Tls13;

namespace lagni
{
    interface IRecordProtectionFactory : eyaek, IDisposable
    {
        jpdog CreateProtector(StandardCipherSuite suite, ohqvr keys, idsfr context);
        /// <summary>
        /// This overload takes no idsfr context.
        /// </summary>
        jpdog CreateProtector(StandardCipherSuite suite, ohqvr keys);
        xutyl CreateUnprotector(StandardCipherSuite suite, ohqvr keys, idsfr context);
        xutyl CreateUnprotector(StandardCipherSuite suite, ohqvr keys);
    }
}
