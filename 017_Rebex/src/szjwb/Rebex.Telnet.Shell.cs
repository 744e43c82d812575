using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantEmptyNamespaceBody
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantExplicitArraySize
// ReSharper disable RedundantExplicitArrayCreation
// ReSharper disable RedundantArrayCreationExpression
// ReSharper disable RedundantUsingDirective
// ReSharper disable RedundantOverridenMember
// ReSharper disable RedundantCast
// ReSharper disable PartialMethodWithSinglePart
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable EmptyNamespace
// ReSharper disable UnusedMember.Local
// ReSharper disable RedundantCaseLabel
// ReSharper disable MergeIntoPattern


namespace szjwb {
    internal static class TelnetProductInfo {
        public static qumbe GetProductInfo() {
            // Build number 9147 also appears as the last part of the version string "7.0.9147".
            return new qumbe((pajbu)8192, "Telnet", 9147, "7.0.9147", ".NET 6.0", (uacmb)1);
        }
    }

    /// <summary>
    /// Shell whose channel runs over the given Telnet client and socket factory, with the chosen
    /// SSL mode and TLS parameters.
    /// </summary>
    internal class TelnetShell : Shell {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new drwpm(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // Copies the Telnet client's timeout onto the shell after the base shell is built, so
            // the shell session uses the same timeout as the client.
            Timeout = telnet.Timeout;
        }
    }
}
