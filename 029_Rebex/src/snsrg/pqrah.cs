/*
 * Delegate that takes a remote EndPoint and an xupvm and returns a dswhu.
 */
namespace snsrg
{
using System.Net;

internal delegate dswhu ConnectHandler(EndPoint remoteEndPoint, xupvm ct);
}
