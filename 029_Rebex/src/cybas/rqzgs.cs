namespace cybas;

using System.Net;
using System.Threading.Tasks;

/// <summary>
/// Asynchronously resolves a target endpoint to a dmgvg result.
/// </summary>
internal delegate Task<dmgvg> ProxyResolver(EndPoint targetEndPoint);
