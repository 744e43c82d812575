/*
 * Talks to an agent over the Unix domain socket whose path an environment variable gives. nnori
 * connects, abfvz and jpicd send and receive through that socket, and vzszk, also run by Dispose,
 * ends the connection.
 */
using System;
using System.Net.Sockets;

namespace grcdc;

internal struct jurkt : pvyzf, IDisposable
{
    public const string utoth = "SSH_AUTH_SOCK";
    public const string yrkzx = "Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.";
    private Socket? socket;
    public void nnori(eygai context, int timeout)
    {
        string? path = Environment.GetEnvironmentVariable(global::gp.he(3966));
        if (string.IsNullOrEmpty(path))
        {
            throw new vkoxz(global::gp.he(461));
        }

        UnixDomainSocketEndPoint endPoint = new(path);
        socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);
        socket.Connect(endPoint);
    }
    public void vzszk()
    {
        // The field is cleared before closing, so a repeated or nested call finds null and does
        // nothing.
        Socket? current = socket;
        socket = null;
        if (current != null)
        {
            // Shutdown runs only on a connected socket, because Socket.Shutdown throws on one that
            // is not connected.
            if (current.Connected)
            {
                current.Shutdown(SocketShutdown.Send);
            }
            current.Close();
        }
    }
    public int abfvz(hguki<byte> buffer)
    {
        return socket.Send(buffer.vypak, buffer.ndnai, buffer.hgufa, SocketFlags.None);
    }
    public int jpicd(hguki<byte> buffer)
    {
        return socket.Receive(buffer.vypak, buffer.ndnai, buffer.hgufa, SocketFlags.None);
    }
    public void Dispose()
    {
        vzszk();
    }
}
