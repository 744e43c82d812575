/*
 * Describes a socket-like connection that exposes its underlying System.Net.Sockets.Socket, its
 * endpoints and its timeouts. It offers connect, send and receive in synchronous, Begin/End and
 * buffer-overload forms, and it can be disposed synchronously or asynchronously.
 */
using Rebex.Common;

namespace algut;

internal interface hoxsw : exdgz, System.IDisposable, System.IAsyncDisposable
{
	System.Net.Sockets.Socket rpttb {get;}

	int Timeout {get; set;}

	int otqpd {get; set;}

	int dvnxd {get; set;}

	System.Net.EndPoint RemoteEndPoint {get;}

	System.Net.EndPoint LocalEndPoint {get;}

	/// <summary>
	/// Members marked new hide same-signature members of the base interfaces, so a call through a
	/// hoxsw reference binds to them. A single public method on an implementing class can satisfy
	/// both declarations.
	/// </summary>
	new void misif();

	void jttlx();

	void ifkgk();

	vedmx obmbb();

	new void Connect(System.Net.EndPoint remoteEP);

	new void Connect(string serverName, int serverPort);

	/// <summary>
	/// In declared order, each IAsyncResult-returning method is followed by one that takes an
	/// IAsyncResult, in Socket's Begin/End shape: zgwvt or umoog with esjnq, isepu with xwgca,
	/// lcqhm with lmyoz, and tpofw with zyarp.
	/// </summary>
	new System.IAsyncResult zgwvt(System.Net.EndPoint p0, System.AsyncCallback p1, object p2);

	new System.IAsyncResult umoog(string p0, int p1, System.AsyncCallback p2, object p3);

	new void esjnq(System.IAsyncResult p0);

	new int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);

	new System.IAsyncResult isepu(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, System.AsyncCallback p4, object p5);

	new int xwgca(System.IAsyncResult p0);

	new int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);

	new System.IAsyncResult lcqhm(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, System.AsyncCallback p4, object p5);

	new int lmyoz(System.IAsyncResult p0);

	new System.IAsyncResult tpofw(System.AsyncCallback p0, object p1);

	new void zyarp(System.IAsyncResult p0);

	new void Shutdown(System.Net.Sockets.SocketShutdown how);

	new void Close();

	qnpfb qmnzj {get;}

	bool Poll(int microSeconds, mjnfv mode);

	bool Connected {get;}

	int fhvfe {get;}

	string bxqje {get;}

	string ltnho {get; set;}

	/// <summary>
	/// Two families of five overloads, sgaxt to vkdjb and ujzdn to vkcyr, share one set of
	/// parameter shapes: array, array plus flags, array plus int plus flags, array plus two ints,
	/// and ArraySegment.
	/// </summary>
	int sgaxt(byte[] p0);

	int gfqsj(byte[] p0, System.Net.Sockets.SocketFlags p1);

	int idgne(byte[] p0, int p1, System.Net.Sockets.SocketFlags p2);

	int krbsd(byte[] p0, int p1, int p2);

	int vkdjb(System.ArraySegment<byte> p0);

	gvrzi uaren {get;}

	bwldo vyxkz {get;}

	byte[] ixgvb();

	string mbips {get;}

	int ujzdn(byte[] p0);

	int pvkgr(byte[] p0, System.Net.Sockets.SocketFlags p1);

	int gbjma(byte[] p0, int p1, System.Net.Sockets.SocketFlags p2);

	int dmwlw(byte[] p0, int p1, int p2);

	int vkcyr(System.ArraySegment<byte> p0);

	wltmd<bkver> rbrlb();

	otaem xbmkk {get;}

	otaem yomkf {get;}

	bool qjhpf {get;}

	Rebex.Net.TlsConnectionEnd exaxs {get;}

	lgscl wwdyb {get;}

	ygkem exmhx {get; set;}

	zyxcr zdtdl {get; set;}
}
