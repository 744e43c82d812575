/*
 * Maps an exception to a TLS 1.3 alert description: a Tls13Exception that carries an alert yields
 * that alert's description, any other exception yields InternalError, and null throws.
 */
namespace Rebex.Net.Tls13.Utils
{
    using System;
    using Rebex.Net.Tls13.AlertProtocol;

    internal static class ExceptionExtensions
    {
        public static AlertDescription GetTls13AlertDescription( this Exception exception )
        {
            if (exception == null)
                throw new ArgumentNullException( "exception" );

            var tls13Exception = exception as Tls13Exception;
            if (tls13Exception == null)
                return AlertDescription.InternalError;

            return tls13Exception.Tls13Alert.Match( alert => alert.AlertDescription, () => AlertDescription.InternalError );
        }
    }
}
