/*
 * Maps an exception to the TLS 1.3 alert description to report: the alert carried by a
 * Tls13Exception, or InternalError otherwise; null throws.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;

namespace aymjo
{
	internal static class eueng
	{
		public static AlertDescription dywiw(this Exception exception)
		{
			if (exception == null)
			{
				throw new ArgumentNullException("exception");
			}
			Tls13Exception ex = exception as Tls13Exception;
			if (ex == null)
			{
				return AlertDescription.InternalError;
			}
			ttjij<bthou> tls13Alert = ex.Tls13Alert;
			// The second delegate supplies InternalError when the exception carries no alert.
			return tls13Alert.rknbu<AlertDescription>(alert => alert.znsox, () => AlertDescription.InternalError);
		}
	}
}
