// Part of the stand-in servers (stubs/): the port a stand-in listens on, on 127.0.0.1.
using System;
using System.Net;
using System.Net.Sockets;

namespace Stubs
{
    /// <summary>
    /// A free TCP port taken at random below the kernel's ephemeral range (32768-60999), which every outgoing
    /// connection and every listener bound to port 0 draws from: a port read from such a listener and given back
    /// could be taken by another connection before the stand-in binds it.
    /// </summary>
    public static class LocalPorts
    {
        public static int Unused()
        {
            while (true)
            {
                int port = Random.Shared.Next(20000, 32000);
                try
                {
                    var listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }
    }
}
