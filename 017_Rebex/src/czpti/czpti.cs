/*
 * Declares two internal attributes, a product-info accessor and a Telnet shell. The shell wraps
 * the given Telnet client in a shell channel built with the socket factory, SSL mode and TLS
 * parameters, then takes the client's timeout.
 */
using System;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace czpti
{
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute
    {
        public InternalMarkerAttribute()
        {
        }
    }

    /// <summary>
    /// Applies only to modules, at most once each, and carries one integer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [InternalMarker]
    internal sealed class ModuleInfoAttribute : Attribute
    {
        public readonly int Value;

        public ModuleInfoAttribute(int value)
        {
            Value = value;
        }
    }

    internal static class ProductInfo
    {
        public static jdwbo GetInfo()
        {
            return new jdwbo((govsp)8192, "Telnet", 9561, "7.0.9561", ".NET 7", (rocfc)1);
        }
    }

    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet client, SslMode sslMode, TlsParameters tlsParameters) : base((ShellChannel)new jzlcl(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell starts with the client's timeout value.
            base.Timeout = client.Timeout;
        }
    }
}
