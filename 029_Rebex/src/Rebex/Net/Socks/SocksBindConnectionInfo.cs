/*
 * Holds the two pending results of a SOCKS bind: the listening endpoint and the accepted
 * connection.
 */
using System.Threading.Tasks;
using System.Net;
namespace Rebex.Net.Socks
{
    internal class SocksBindConnectionInfo
    {
        public Task<SocksConnection> ConnectionTask { get; set; }
        public Task<EndPoint> ListeningEndPoint { get; set; }
    }
}
