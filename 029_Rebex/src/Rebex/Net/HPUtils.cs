/*
 * Wraps calls into a native library for a local TLS listener at the loopback address. The
 * GetSSLPPort overloads turn a host and port into an authority string and pass it to the private
 * lookup, which returns a port and sets an id through its out parameter. DoSSLPSecureConnect then
 * takes that id, while the last two methods query redirection and set an option on a port.
 */
using System;

namespace Rebex.Net
{
    internal static class HPUtils
    {
        public const string SSLPListnerHostAddress = "127.0.0.1";

        private static int GetProxyPort(string uri, string clientCertThumbprint, out int id)
        {
            return HPNativeMethods.SSLP_GetSSLPPort(
                "Smtp",
                uri,
                null,
                null,
                null,
                null,
                null,
                0,
                out id);
        }

        // Build a valid authority (host[:port]) for an explicit port; wrap IPv6 literals in brackets.
        private static string FormatHostPortAuthority(string host, int port)
        {
            var h = host ?? string.Empty;
            // Holds only when the host already carries brackets, as in "[::1]", so it is left
            // unchanged.
            var needsBrackets =
                h.Length > 1 && h[0] == '[' && h[h.Length - 1] == ']';
            // Any other host with a colon is an IPv6 literal: "::1" with port 25 gives "[::1]:25",
            // "example.com" gives "example.com:25", and a null host gives ":25".
            if (!needsBrackets && h.IndexOf(':') >= 0)
                h = "[" + h + "]";
            return h + ":" + port;
        }

        public static int GetSSLPPort(string host, int port, out int id)
        {
            return GetSSLPPort(host, port, null, out id);
        }

        public static int GetSSLPPort(string host, int port, string clientCertThumbprint, out int id)
        {
            return GetProxyPort(FormatHostPortAuthority(host, port), clientCertThumbprint, out id);
        }

        public static int DoSSLPSecureConnect(int id)
        {
            return HPNativeMethods.SSLP_StartTLS(id);
        }

        public static bool IsSSLPRedirectionRequired()
        {
            return HPNativeMethods.plib_usingSSLRedirection();
        }

        public static int SetSSLOption(int port, string key, string value)
        {
            return HPNativeMethods.sslp_SetSSLOption(port, key, value);
        }
    }
}
