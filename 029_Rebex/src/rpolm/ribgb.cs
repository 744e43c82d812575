/*
 * Derives grfez values: most methods take a grfez and return a new one, so calls chain.
 */
using System;
using Rebex.Net.Tls13;

namespace rpolm
{
    internal interface ribgb : IDisposable
    {
        /// <summary>
        /// p3 defaults to null, so callers may omit it.
        /// </summary>
        grfez frwgu(lcova p0, gqmed p1, hxpcf p2, dwjtz p3 = null);
        grfez xomoo(grfez p0, hxpcf p1);
        grfez vblyi(grfez p0, hxpcf p1);
        /// <summary>
        /// seabo and plkiv share one signature; p3 is a nullable ohaze and p2 takes the ylgwm
        /// values that ofpwd produces.
        /// </summary>
        grfez seabo(grfez p0, hxpcf p1, paukb<ylgwm> p2, ohaze? p3, StandardCipherSuite p4);
        grfez plkiv(grfez p0, hxpcf p1, paukb<ylgwm> p2, ohaze? p3, StandardCipherSuite p4);
        /// <summary>
        /// Combines two grfez values into one.
        /// </summary>
        grfez whjez(grfez p0, grfez p1);
        grfez ljjpj(grfez p0);
        grfez rfqzd(grfez p0);
        grfez dauoa(grfez p0);
        grfez xnqaa(grfez p0);
        grfez usbjc(grfez p0);
    }
}
