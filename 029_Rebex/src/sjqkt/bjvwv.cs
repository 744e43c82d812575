/*
 * Delegate that asynchronously produces a josoo for a given target endpoint.
 */
using System.Net;
using System.Threading.Tasks;

namespace sjqkt;

internal delegate Task<josoo> bjvwv(EndPoint targetEndPoint);
