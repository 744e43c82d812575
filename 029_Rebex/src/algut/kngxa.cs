/*
 * Public interface that its attributes hide from IDE completion and property grids. It extends
 * flxoj with Begin/End-shaped connect, send and receive pairs, endpoint lookups, and a
 * factory-style svojp that returns a flxoj.
 */
using Rebex.Common;
using System.ComponentModel;

namespace algut;

[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
public interface kngxa : flxoj
{
	System.IAsyncResult zgwvt(System.Net.EndPoint p0, System.AsyncCallback p1, object p2);

	System.IAsyncResult umoog(string p0, int p1, System.AsyncCallback p2, object p3);

	void esjnq(System.IAsyncResult p0);

	System.Net.EndPoint glpil(flxoj p0);

	flxoj svojp();

	vedmx obmbb();

	System.IAsyncResult isepu(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, System.AsyncCallback p4, object p5);

	int xwgca(System.IAsyncResult p0);

	System.IAsyncResult lcqhm(byte[] p0, int p1, int p2, System.Net.Sockets.SocketFlags p3, System.AsyncCallback p4, object p5);

	int lmyoz(System.IAsyncResult p0);

	qnpfb qmnzj {get;}

	int fhvfe {get;}

	/// <summary>
	/// ojciu pairs with egatj, which ends with an EndPoint, and ggwvg pairs with uzopl, which ends
	/// with a new flxoj.
	/// </summary>
	System.IAsyncResult ojciu(flxoj p0, System.AsyncCallback p1, object p2);

	System.Net.EndPoint egatj(System.IAsyncResult p0);

	System.IAsyncResult ggwvg(System.AsyncCallback p0, object p1);

	flxoj uzopl(System.IAsyncResult p0);

	yxpud fuwsy {get;}
}
