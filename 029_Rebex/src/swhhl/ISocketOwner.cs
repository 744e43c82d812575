/*
 * Exposes the optional wrapped ISocket and the system Socket beneath it.
 */
namespace swhhl {
internal interface ISocketOwner {
	vmlce<Rebex.Net.ISocket> InnerSocket { get; }
	vmlce<System.Net.Sockets.Socket> UnderlyingSocket { get; }
}
}
