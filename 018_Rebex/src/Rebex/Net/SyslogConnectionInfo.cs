/*
 * Owns a socket together with its binding, and remembers any multicast group joined on it so that
 * Dispose can leave the group before closing the socket. The socket option level comes from the
 * address family of the binding's local endpoint. Dispose does its work only on the call for which
 * SetDisposedFlag returns true, and any later call returns at once.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Networking;
using Rebex.Tracing;

namespace Rebex.Net;

/// <summary>
/// Structure that holds connection parameters of the connection.
/// </summary>
internal class SyslogConnectionInfo : IDisposable
{
    private readonly ObjectDisposedStorage _disposedStorage;

    /// <summary>
    /// Only one of the two stored options is set by a join, depending on the address family.
    /// Dispose reads them to drop membership.
    /// </summary>
    private MulticastOption? _multicastOption;

    private IPv6MulticastOption? _multicastOptionV6;

    private Socket _socket;

    private SyslogBinding _binding;

    public Socket Socket
    {
        get
        {
            return _socket;
        }

        private set
        {
            _socket = value;
        }
    }

    /// <summary>
    /// Gets binding used by this connection.
    /// </summary>
    public SyslogBinding Binding
    {
        get
        {
            return _binding;
        }

        private set
        {
            _binding = value;
        }
    }

    public bool Disposed
    {
        get
        {
            return _disposedStorage.Disposed;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref='SyslogConnectionInfo'/> class with specified parameters.
    /// </summary>
    /// <param name="socket">Socket of the connection.</param>
    /// <param name="binding">Binding used by the connection.</param>
    public SyslogConnectionInfo(Socket socket, SyslogBinding binding)
    {
        _disposedStorage = new ObjectDisposedStorage();
        Socket = socket;
        Binding = binding;
    }

    /// <summary>
    /// Sets size of the receive buffer.
    /// </summary>
    /// <param name="size">Size to set.</param>
    public void SetReceiveBufferSize(int size)
    {
        Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, size);
    }

    public void JoinMulticastGroup(IPAddress multicastAddress, IPAddress localAddress)
    {
        // IPv6 needs an IPv6MulticastOption that takes an interface index, not a local address.
        if (GetSocketOptionLevel() == SocketOptionLevel.IPv6)
        {
            // Uses the scope id of the local address as the interface index when that address is
            // IPv6, and 0 otherwise.
            var multicastOptionV6 = new IPv6MulticastOption(multicastAddress, (localAddress != null && localAddress.AddressFamily == AddressFamily.InterNetworkV6) ? localAddress.ScopeId : 0);
            Socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, multicastOptionV6);
            _multicastOptionV6 = multicastOptionV6;
            return;
        }

        // IPv4 path, where GetSocketOptionLevel returns IP.
        var multicastOption = new MulticastOption(multicastAddress, localAddress);
        Socket.SetSocketOption(GetSocketOptionLevel(), SocketOptionName.AddMembership, multicastOption);
        _multicastOption = multicastOption;
    }

    private SocketOptionLevel GetSocketOptionLevel()
    {
        // An IPv6 local endpoint selects IPv6 options, and any other family selects IPv4 options.
        return Binding.LocalEndPoint.AddressFamily == AddressFamily.InterNetworkV6 ? SocketOptionLevel.IPv6 : SocketOptionLevel.IP;
    }

    /// <summary>
    /// Leaves the multicast group (if joined) and closes the socket.
    /// </summary>
    public void Dispose()
    {
        if (!_disposedStorage.SetDisposedFlag())
        {
            return;
        }

        // Errors while dropping membership are swallowed, so the socket still gets closed.
        if (_multicastOption != null)
        {
            try
            {
                Socket.SetSocketOption(GetSocketOptionLevel(), SocketOptionName.DropMembership, _multicastOption);
            }
            catch
            {
            }
        }

        if (_multicastOptionV6 != null)
        {
            try
            {
                Socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.DropMembership, _multicastOptionV6);
            }
            catch
            {
            }
        }

        Socket.Close();
    }
}
