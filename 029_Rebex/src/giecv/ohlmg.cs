/*
 * Delegate that maps a target endpoint to an asynchronous argds result.
 */
using System.Net;


namespace giecv
{
internal delegate ywayb<argds> EndPointDraterior(EndPoint targetEndPoint);
}
