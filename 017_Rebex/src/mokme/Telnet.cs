/*
 * Builds a fixed product description for Telnet, and a Shell subclass whose connection is built
 * from a socket factory, a Telnet object, an SSL mode and TLS parameters.
 */
using mokme;
using Rebex;
using System.Net.Sockets;
using System.Threading;
using System.Text.Json.Nodes;
using System.Diagnostics.CodeAnalysis;
using Rebex.TerminalEmulation;
using Rebex.Net;
using System.Security.Cryptography.X509Certificates;
namespace mokme
{
    internal static class TelnetProductInfo
    {
        public static vdytz GetProductInfo()
        {
            // The build number 9649 also appears as the last part of the version string
            // "7.0.9649".
            return new vdytz(kgayq.Telnet, "Telnet", 9649, "7.0.9649",
            ".NET 6", kayii.Professional);
        }
    }
}
namespace mokme
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory p0, Telnet p1, SslMode p2, TlsParameters p3)
            : base(new derun(p0, p1, p2, p3))
        {
            // Takes the timeout from p1 once, at construction, so the shell starts with the same
            // timeout as the Telnet object it was built from.
            base.Timeout = p1.Timeout;
        }
    }
}
