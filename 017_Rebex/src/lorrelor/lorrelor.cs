/*
 * Defines a marker attribute, an attribute that records one integer on a module, a factory for a
 * fixed product descriptor, and a Shell that runs over a Telnet connection and takes its timeout
 * from the Telnet object.
 */
using System;
namespace lorrelor
{
    [MarkerAttribute]
    internal sealed class MarkerAttribute : Attribute
    {
        public MarkerAttribute() { }
    }
    /// <summary>
    /// Only one can be applied per module, and it is not inherited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false), MarkerAttribute]
    internal sealed class ModuleNumberAttribute : Attribute
    {
        public readonly int Value;
        public ModuleNumberAttribute(int value) { this.Value = value; }
    }
    internal static class ProductInfo
    {
        /// <summary>
        /// The build number 8865 matches the last part of the version string.
        /// </summary>
        public static acghl Create() { return new acghl(nokwv.RebexNetAssembly, "Telnet", 8865, "7.0.8865", ".NET 7.0", vdikd.SecureComponent); }
    }
}
namespace lorrelor
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;
    internal class TelnetShell : Shell
    {
        /// <summary>
        /// The channel combines the EchoControl and ReverseLineFeedOnEnter options.
        /// </summary>
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters parameters)
            : base(new hlqtu(socketFactory, telnet, sslMode, parameters, null, -1, -1, ShellChannelOptions.EchoControl | ShellChannelOptions.ReverseLineFeedOnEnter))
        { this.Timeout = telnet.Timeout; }
    }
}
