/*
 * Returns fixed product metadata for the Telnet build, and defines a terminal shell whose base
 * channel wraps the given Telnet object in attach-only remote mode, adopting its timeout.
 */
namespace TelnetInternals
{
    static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductKind.Telnet, "Telnet", 9448, "7.0.9448", ".NET 5", RuntimePlatform.Windows);
        }
    }
    class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory who, Rebex.Net.Telnet what, Rebex.Net.SslMode mode, Rebex.Net.TlsParameters parameters) : base(new TelnetShellChannel(who, what, mode, parameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.AttachOnly | Rebex.TerminalEmulation.ShellChannelOptions.Remote))
        {
            // The shell's timeout is set from the Telnet object's timeout when the shell is
            // constructed.
            this.Timeout = what.Timeout;
        }
    }
}
