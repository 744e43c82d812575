/*
 * Maps any exception to a TLS 1.3 alert description, taking the alert held by a Tls13Exception and
 * using InternalError for every other exception.
 */
using System;
using Rebex.Net.Tls13;        
namespace przdo {

    internal static class gviwl 
    {
        public static Rebex.Net.Tls13.AlertProtocol.AlertDescription fdgrk(
            this Exception ex)
        {
            if (ex == null)
                throw new ArgumentNullException (global::gp.he(62965));
            if (!(ex is Tls13Exception tlsException))
                return Rebex.Net.Tls13.AlertProtocol.AlertDescription.InternalError;

            // The second delegate supplies InternalError as bvxtb's fallback value.
            return tlsException.Tls13Alert.bvxtb (alert => alert.hgcuf, () => Rebex.Net.Tls13.AlertProtocol.AlertDescription.InternalError);
        }
    }
}
