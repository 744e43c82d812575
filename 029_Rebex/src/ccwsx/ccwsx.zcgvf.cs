/*
 * Declares a delegate that takes a remote EndPoint and a bowjs and returns wtvpz.
 */
using System.Net;

namespace ccwsx
{
    internal delegate wtvpz ConnectHandler(EndPoint remoteEndPoint, bowjs ct);
}
