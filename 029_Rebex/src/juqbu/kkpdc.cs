/*
 * Asynchronous delegate that yields a bzpkd for a target endpoint.
 */
using System.Net;
using System.Threading.Tasks;

namespace juqbu
{
    delegate Task<bzpkd> kkpdc(EndPoint targetEndPoint);
}
