/*
 * Maps an exception to a TLS 1.3 alert description. A Tls13Exception yields the description held
 * in its Tls13Alert, and any other exception yields InternalError.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;

namespace briletia
{
	internal static class ExceptionAlertExtensions
	{
		public static AlertDescription GetAlertDescription(this Exception exception)
		{
			if (exception == null)
			{
				throw new ArgumentNullException(global::fb.fq(35540));
			}
			Tls13Exception tlsException = exception as Tls13Exception;
			if (tlsException == null)
			{
				return AlertDescription.InternalError;
			}
			oyrcz<bghfk> tls13Alert = tlsException.Tls13Alert;
			// byysy gets a selector for lbkip and a fallback, so an exception without an alert
			// value still maps to InternalError.
			return tls13Alert.byysy<AlertDescription>(alert => alert.lbkip, () => AlertDescription.InternalError);
		}
	}
}
