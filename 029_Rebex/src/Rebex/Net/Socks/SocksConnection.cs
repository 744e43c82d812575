/*
 * Bundles a channel with its local and remote endpoints. The constructor sets all three values,
 * and each one can still be replaced afterward.
 */
using System.Net;
using Rebex.Net.Channels;
namespace Rebex.Net.Socks
{
    internal class SocksConnection
    {
        public SocksConnection(IChannel channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
        {
            Channel = channel;
            LocalEndPoint = localEndPoint;
            RemoteEndPoint = remoteEndPoint;
        }
        public IChannel Channel { get; set; }
        public EndPoint LocalEndPoint { get; set; }
        public EndPoint RemoteEndPoint { get; set; }
    }
}
