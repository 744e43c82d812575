/*
 * Delegate taking a remote endpoint and an xthse value and returning hpwzg.
 */
using System.Net;


namespace giecv
{
internal delegate hpwzg ConnectHandler(EndPoint remoteEndPoint, xthse ct);
}
