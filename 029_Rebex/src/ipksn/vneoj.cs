using System.Net;
using System.Threading.Tasks;
namespace ipksn {
/// <summary>
/// Creates TcpClient and connects the new client to the specified endpoint asynchronously.
/// </summary>
/// <param name="targetEndPoint">Endpoint to connect the new TcpClient to.</param>
/// <returns>Connected client in result.</returns>
internal delegate Task<uqlav> TcpClientDraterior(EndPoint targetEndPoint);
}
