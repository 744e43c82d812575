/*
 * Delegate that asynchronously produces a qvncl for a target EndPoint.
 */
namespace xrrxl {
    using System.Net;
    using System.Threading.Tasks;

    internal delegate Task<qvncl> pesjj(EndPoint targetEndPoint);
}
