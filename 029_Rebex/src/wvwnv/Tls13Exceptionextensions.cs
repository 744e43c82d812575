/*
 * Maps an exception to the AlertDescription to report: a Tls13Exception gives its Tls13Alert's
 * description through Match, falling back to InternalError, and any other exception gives
 * InternalError; null throws ArgumentNullException.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;

namespace wvwnv
{
    internal static class Tls13ExceptionExtensions
    {
        public static AlertDescription GetAlertDescription(this Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException(nameof(exception));
            }

            return exception is Tls13Exception tlsException ? 
                tlsException.Tls13Alert.Match(alert => alert.AlertDescription, () => AlertDescription.InternalError) : 
                AlertDescription.InternalError;
        }
    }
}
