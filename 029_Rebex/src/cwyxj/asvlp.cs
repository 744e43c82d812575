/*
 * Delegate that asynchronously produces an mxssg for a target endpoint.
 */
using System.Net;
using System.Threading.Tasks;

namespace cwyxj
{
    internal delegate Task<mxssg> EndPointDraterior(EndPoint targetEndPoint);
}
