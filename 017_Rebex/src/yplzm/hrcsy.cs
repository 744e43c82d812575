/*
 * Supplies a fixed version record for the Telnet component, and a Shell subclass that wraps a
 * Telnet client, socket factory and TLS settings in a qfrox channel.
 */
namespace yplzm
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    internal static class ProductVersionInfo
    {
        /// <summary>
        /// Version signature
        /// </summary>
        public static bdmge GetVersionSignature()
        {
            return new bdmge(oivcm.Telnet, "Telnet", 9673, "8.0.9673", ".NET Standard 2.1", ejwxk.Release);
        }
    }
    
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet shell, SslMode sslMode, TlsParameters tlsParams)
            : base(new qfrox(socketFactory, shell, sslMode, tlsParams, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell starts with the same Timeout the Telnet client had when the shell was
            // built.
            base.Timeout = shell.Timeout;
        }
    }
}
