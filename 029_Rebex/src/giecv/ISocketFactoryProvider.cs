/*
 * Exposes two kmqxw properties, one typed by Rebex ISocket and the other by System.Net.Sockets
 * Socket.
 */
using Rebex.Net;
using System.Net.Sockets;

namespace giecv
{
internal interface ISocketFactoryProvider
{

   kmqxw<Rebex.Net.ISocket> SocketFactory
   {
      get;
   }

   kmqxw<Socket> SystemSocketFactory
   {
      get;
   }
}
}
