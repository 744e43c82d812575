/*
 * Combines seven inherited contracts, including sync and async disposal, and adds an int, an
 * xbzxe, two pending tasks and a request method.
 */
using global::System.Threading.Tasks;

namespace qkgxu;

internal interface hymxw : xbzxe, plfgr, rhwwq, global::System.IDisposable, global::System.IAsyncDisposable, edkie, globp
{
	int rmzfu { get; }

	xbzxe qoijq { get; }

	Task uctih { get; }

	Task<fboub> xjwuh { get; }

	Task<akdzq<qdczk>> rqepw(iiyie request);

	Task asygs();
}
