/*
 * Async factory delegate that produces a clgjf for a target EndPoint.
 */
using System.Net;

namespace tomjb;

internal delegate System.Threading.Tasks.Task<clgjf> ConnectionFactory(EndPoint targetEndPoint);
