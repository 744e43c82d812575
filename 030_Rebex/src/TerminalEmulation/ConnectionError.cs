namespace TerminalEmulation
{
    /// <summary>
    /// Specifies error which can occur during connection to terminal emulation server.
    /// </summary>
    internal enum ConnectionError
    {
        /// <summary>
        /// Proxy server was unable to connect to the specified destination.
        /// </summary>
        ProxyDestinationUnreachable = 1,

        /// <summary>
        /// Proxy connection was rejected by the destination host.
        /// </summary>
        ProxyConnectionRefused = 2,

        /// <summary>
        /// Unable to connect to proxy server.
        /// </summary>
        ProxyNotAvailable = 3,

        /// <summary>
        /// Connection aborted by peer (destination host) before completion of the handshake phase.
        /// </summary>
        ConnectionAborted = 4,

        /// <summary>
        /// Hostname was not correctly resolved to an IP address.
        /// </summary>
        HostNotFound = 5,

        /// <summary>
        /// No responding server is available at the address specified.
        /// </summary>
        ServerNotAvailable = 6,

        /// <summary>
        /// Destination host or proxy server cannot be reached from your network.
        /// </summary>
        DestinationOrProxyUnreachable = 7,

        /// <summary>
        /// Connection refused by peer (destination host).
        /// </summary>
        ConnectionRefused = 8,

        /// <summary>
        /// No host handling requested port is available on that address.
        /// </summary>
        PortNotAvailable = 9,

        /// <summary>
        /// Security error - untrusted certificate or missing certificate.
        /// </summary>
        SecurityError = 10,

        /// <summary>
        /// Connection is blocked by local security (firewall) policy settings.
        /// </summary>
        ConnectionBlocked = 11,

        /// <summary>
        /// Connecting socket did not connect after given time.
        /// </summary>
        TimedOut = 12,

        /// <summary>
        /// I/O read operation timed out.
        /// </summary>
        ReadTimedOut = 13,

        /// <summary>
        /// I/O write operation timed out.
        /// </summary>
        WriteTimedOut = 14,

        /// <summary>
        /// Network is unavailable or unreachable.
        /// </summary>
        NetworkUnreachable = 15,

        /// <summary>
        /// DNS or WINS server is unavailable or unreachable.
        /// </summary>
        NetworkConfigurationProblem = 16,

        /// <summary>
        /// Network is disconnected.
        /// </summary>
        NetworkDisconnected = 17,

        /// <summary>
        /// Existing connection was reset or dropped.
        /// </summary>
        ConnectionReset = 18,

        /// <summary>
        /// IP address is already being used by another host.
        /// </summary>
        AddressInUse = 19
    };
}
