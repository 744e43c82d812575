/*
 * Groups the network channel of an accepted connection with its local and remote endpoints. The
 * constructor stores the three values as given, without checks, and each property can be replaced
 * later.
 */
using System.Net;

#nullable disable
namespace Rebex.Networking
{
  internal class AcceptedConnection
  {
    private NetworkChannel channel;
    private EndPoint localEndPoint;
    private EndPoint remoteEndPoint;

    public AcceptedConnection(NetworkChannel channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
    {
      this.Channel = channel;
      this.LocalEndPoint = localEndPoint;
      this.RemoteEndPoint = remoteEndPoint;
    }

    public NetworkChannel Channel
    {
      get => this.channel;
      set => this.channel = value;
    }

    public EndPoint LocalEndPoint
    {
      get => this.localEndPoint;
      set => this.localEndPoint = value;
    }

    public EndPoint RemoteEndPoint
    {
      get => this.remoteEndPoint;
      set => this.remoteEndPoint = value;
    }
  }
}
