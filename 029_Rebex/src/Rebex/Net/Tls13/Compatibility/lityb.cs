/*
 * In vpqsq, first hands the context the chains from tlsParameters.txdug through hlvof. It then
 * passes the same context on to tlsParameters.ghtbb.vpqsq, so that step sees the chains already
 * set.
 */
using System;

namespace Rebex.Net.Tls13.Compatibility
{
    internal class lityb : gpkos
    {
        private readonly TlsParameters tlsParameters;

        public lityb(TlsParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            tlsParameters = parameters;
        }

        public override void vpqsq(vhqmg context)
        {
            context.hlvof((cvgth<Rebex.Security.Certificates.CertificateChain>)tlsParameters.txdug);
            tlsParameters.ghtbb.vpqsq(context);
        }
    }
}
