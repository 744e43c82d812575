/*
 * Renders an optional alert as text for TLS exception messages, using the string "None." when no
 * alert is present.
 */
using System;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.Utils
{
    internal static class OptionalAlertExtensions
    {
        public const String NONE_TLS_FRIENDLY_OPTIONAL = "None.";

        public static String ToTlsFriendlyString(this Optional<Alert> optAlert)
        {
            if (optAlert == null)
            {
                throw new ArgumentNullException(nameof(optAlert));
            }
            // Match picks the alert's own friendly string when a value is present, and the
            // constant otherwise.
            return optAlert.Match(alert => alert.ToTlsExceptionFriendlyString(), () => NONE_TLS_FRIENDLY_OPTIONAL);
        }
    }
}
