/*
 * Declares a disposable key schedule that creates a gmheu secret from a source, keys and a
 * transcript, then derives further gmheu values from it.
 */
using System;

namespace lagni
{
    interface IKeySchedule : IDisposable
    {
        gmheu CreateSecret(pjaqz source, obgcj keys, gxned transcript, nllmk options = null);
        gmheu DeriveSecret(gmheu secret, gxned transcript);
        gmheu DeriveAlternateSecret(gmheu secret, gxned transcript);
        /// <summary>
        /// This overload also takes extensions, an optional xgjrw kind and the TLS 1.3 cipher
        /// suite.
        /// </summary>
        gmheu DeriveSecret(gmheu secret, gxned transcript, ctiwg<fwqzp> extensions, xgjrw? kind, Rebex.Net.Tls13.StandardCipherSuite suite);
        gmheu DeriveAlternateSecret(gmheu secret, gxned transcript, ctiwg<fwqzp> extensions, xgjrw? kind, Rebex.Net.Tls13.StandardCipherSuite suite);
        gmheu Combine(gmheu transcript, gmheu secret);
        /// <summary>
        /// Each of the five single-argument derivations maps one gmheu secret to another.
        /// </summary>
        gmheu DeriveFirst(gmheu secret);
        gmheu DeriveSecond(gmheu secret);
        gmheu DeriveThird(gmheu secret);
        gmheu DeriveFourth(gmheu secret);
        gmheu DeriveFifth(gmheu secret);
    }
}
