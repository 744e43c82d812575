/*
 * Holds two pending results of an accept, a task for the accepted connection and a task for the
 * local endpoint, which callers can read or replace freely.
 */
using System.Net;
using System.Threading.Tasks;

#nullable disable
namespace Rebex.Networking
{
  internal class AcceptOperation
  {
    private Task<AcceptedConnection> connection;
    private Task<EndPoint> localEndPoint;

    public Task<AcceptedConnection> Connection
    {
      get => this.connection;
      set => this.connection = value;
    }

    public Task<EndPoint> LocalEndPoint
    {
      get => this.localEndPoint;
      set => this.localEndPoint = value;
    }
  }
}
