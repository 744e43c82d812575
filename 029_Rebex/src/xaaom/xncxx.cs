/*
 * Delegate that, given a target endpoint, asynchronously produces a euuay.
 */
using System.Threading.Tasks;

namespace xaaom
{
    internal delegate Task<euuay> xncxx(System.Net.EndPoint targetEndPoint);
}
