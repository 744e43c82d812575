/*
 * Delegate that takes a target EndPoint and asynchronously returns an hequf.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;

namespace cyveno
{
    internal delegate Task<hequf> uiled(EndPoint targetEndPoint);
}
