/*
 * Gathers the defaults and argument checks used when setting up syslog transports: default ports
 * for each protocol, checks on server name and port, endpoint parsing, and range checks for enum
 * options. The Validate methods throw exceptions from the ArgumentException family. The IsValid
 * methods only return true or false and leave any throwing to the caller. ParseIPEndPoint
 * validates first, then tries to read the name as a literal address with a port, and goes through
 * ParseIP and ResolveToEndpoint only when that read gives null.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Networking;

namespace Rebex.Net;

internal static class TransportUtils
{
    /// <summary>
    /// Default port number for the syslog protocol.
    /// </summary>
    public const int DefaultPort = 514;

    /// <summary>
    /// Default port number for the syslog protocol over TLS.
    /// </summary>
    public const int DefaultTlsPort = 6514;

    /// <summary>
    /// IP endpoint, where port is not specified (will be automatically assigned).
    /// </summary>
    public const int AnyPort = -1;

    /// <summary>
    /// Gets default port number for the specified protocol.
    /// </summary>
    /// <param name="protocol">Protocol (transport) to get port number for.</param>
    /// <returns>Default port number for the specified protocol. </returns>
    public static int GetDefaultPort(SyslogTransportProtocol protocol)
    {
        // Tls maps to 6514, and Udp, Tcp and any other value map to 514.
        return protocol == SyslogTransportProtocol.Tls ? DefaultTlsPort : DefaultPort;
    }

    /// <summary>
    /// Creates an IPEndPoint from the specified server name and port number.
    /// </summary>
    /// <param name="serverName">A string that contains an IP address in dotted-quad notation for IPv4, colon-hexadecimal notation for IPv6 or FQDN.</param>
    /// <param name="port">The port number.</param>
    /// <returns>Valid IP endpoint.</returns>
    /// <exception cref="ArgumentException">Server name or the port number are not valid.</exception>
    public static IPEndPoint ParseIPEndPoint(string serverName, int port)
    {
        // Bad input throws here, before any parsing or resolving starts.
        ValidateServerAndPort(serverName, port);

        IPEndPoint result;
        IPEndPoint? endPoint;
        endPoint = IPEndPointHelper.ParseIPAndPort(serverName, port);

        if (endPoint == null)
        {
            // Falls back only when ParseIPAndPort returns null. The same port goes to
            // ResolveToEndpoint.
            result = IPEndPointHelper.ResolveToEndpoint(IPEndPointHelper.ParseIP(serverName), port);
        }
        else
        {
            result = endPoint;
        }

        return result;
    }

    /// <summary>
    /// Validates that given parameters are supported by syslog client.
    /// </summary>
    /// <param name="protocol">Protocol (transport) to validate.</param>
    /// <param name="remoteEP">Remote endpoint to validate against the protocol.</param>
    public static void ValidateProtocolAndEndPoint(SyslogTransportProtocol protocol, EndPoint remoteEP)
    {
        // The protocol is checked before the endpoint, so an invalid protocol is reported even
        // when remoteEP is also null.
        if (!IsValidProtocol(protocol))
        {
            throw ExceptionHelper.ArgumentOutOfRange("protocol", protocol, "Argument is out of range of valid values.");
        }

        if (remoteEP == null)
        {
            throw new ArgumentNullException("remoteEP");
        }
    }

    /// <summary>
    /// Validates that given parameters are supported by syslog client.
    /// </summary>
    /// <param name="protocol">Protocol (transport) to validate.</param>
    /// <param name="serverName">Hostname to validate against the protocol.</param>
    /// <param name="port">Port number to validate.</param>
    public static void ValidateProtocolAndServerAndPort(SyslogTransportProtocol protocol, string serverName, int port)
    {
        if (!IsValidProtocol(protocol))
        {
            throw ExceptionHelper.ArgumentOutOfRange("protocol", protocol, "Argument is out of range of valid values.");
        }

        ValidateServerAndPort(serverName, port);
    }

    /// <summary>
    /// Validates that given parameters are supported by syslog client.
    /// </summary>
    /// <param name="serverName">Hostname to validate against the protocol.</param>
    /// <param name="port">Port number to validate.</param>
    public static void ValidateServerAndPort(string serverName, int port)
    {
        // Null and empty names are told apart: null throws ArgumentNullException, while an empty
        // name throws ArgumentException.
        if (serverName == null)
        {
            throw new ArgumentNullException("serverName", "Server name must be specified.");
        }

        if (StringHelper.IsNullOrEmpty(serverName))
        {
            throw new ArgumentException("Server name must be specified.", "serverName");
        }

        ValidatePort(port);
    }

    /// <summary>
    /// Validates that given port is within allowed bounds.
    /// </summary>
    /// <param name="port">Port number to validate.</param>
    public static void ValidatePort(int port)
    {
        // Accepts 1 to 65535 inclusive. 0 and AnyPort (-1) both fail, so neither may be passed
        // wherever a port is validated.
        if (port < 1 || port > 65535)
        {
            throw new ArgumentException("Invalid port number.", "port");
        }

    }

    /// <summary>
    /// Validates that the given message format is valid, i.e. that it is defined in <see cref="SyslogMessageFormat" />.
    /// </summary>
    /// <param name="format">Format to validate</param>
    /// <returns>Whether the given <see cref="format" /> is valid or not.</returns>
    public static bool IsValidFormat(SyslogMessageFormat format)
    {
        // The cases are listed explicitly, so any integer cast to the enum that is not one of
        // these names gives false.
        switch (format)
        {
            case SyslogMessageFormat.Legacy:
            case SyslogMessageFormat.Rfc5424:
            case SyslogMessageFormat.Rfc5424WithoutMillis:
            case SyslogMessageFormat.Rfc3164:
            case SyslogMessageFormat.Rfc3164WithoutMillis:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Validates that the given transport protocol is valid, i.e. that it is defined in <see cref="SyslogTransportProtocol" />.
    /// </summary>
    /// <param name="protocol">Protocol to validate.</param>
    /// <returns>Whether the given <see cref="protocol" /> is valid or not.</returns>
    public static bool IsValidProtocol(SyslogTransportProtocol protocol)
    {
        switch (protocol)
        {
            case SyslogTransportProtocol.Udp:
            case SyslogTransportProtocol.Tcp:
            case SyslogTransportProtocol.Tls:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Validates that the given framing is valid, i.e. that it is defined in <see cref="SyslogFraming" />.
    /// </summary>
    /// <param name="framing">Framing to validate.</param>
    /// <returns>Whether the given <see cref="framing" /> is valid or not.</returns>
    public static bool IsValidFraming(SyslogFraming framing)
    {
        // Automatic counts as valid here. The framer resolves it later from the first received
        // byte.
        switch (framing)
        {
            case SyslogFraming.Automatic:
            case SyslogFraming.NonTransparent:
            case SyslogFraming.OctetCounting:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Validates that the given timestamp mode is valid, i.e. that it is defined in <see cref="SyslogTimestampMode" />.
    /// </summary>
    /// <param name="mode">Timestamp mode to validate.</param>
    /// <returns>Whether the given <see cref="mode" /> is valid or not.</returns>
    public static bool IsValidTimestampMode(SyslogTimestampMode mode)
    {
        switch (mode)
        {
            case SyslogTimestampMode.Utc:
            case SyslogTimestampMode.Local:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Validates that the given facility is valid, i.e. that the value is between -1 (Undefined) and 255.
    /// </summary>
    /// <param name="facility">Facility to validate.</param>
    /// <returns>Whether the given <see cref="facility" /> is valid or not.</returns>
    public static bool IsValidFacility(SyslogFacility facility)
    {
        // The range is inclusive: -1 and 255 pass, while -2 and 256 fail.
        return (int)facility >= -1 && (int)facility <= 255;
    }

    /// <summary>
    /// Validates that the given severity is valid, i.e. that the value is between -1 (Undefined) and 7.
    /// </summary>
    /// <param name="severity">Severity to validate.</param>
    /// <returns>Whether the given <see cref="severity" /> is valid or not.</returns>
    public static bool IsValidSeverity(SyslogSeverity severity)
    {
        // Severities 0 through 7 pass, and so does -1; 8 fails.
        return (int)severity >= -1 && (int)severity <= 7;
    }

    #region Helpers

    internal static IPEndPoint GetAnyPortEndpoint(AddressFamily addressFamily)
    {
        // Uses port 0, not AnyPort, so the operating system chooses the port when the endpoint is
        // bound. The any-address matches the address family.
        return addressFamily == AddressFamily.InterNetworkV6 ? new IPEndPoint(IPAddress.IPv6Any, 0) : new IPEndPoint(IPAddress.Any, 0);
    }

    #endregion

    #region Fields

    /// <summary>
    /// Character that terminates packets using non-transparent framing with 8-bit payload.
    /// </summary>
    public static readonly byte[] DefaultSyslogTrailer = { 0xA };

    #endregion
}
