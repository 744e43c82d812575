namespace xaaom
{
    internal interface IClientHelloHandler
    {
        bool IsEnabled { get; }
        /// <summary>
        /// Handles Rebex's event arguments for a received TLS ClientHello.
        /// </summary>
        void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);
        brkpa Options { get; }
    }
}
