/*
 * Asynchronously disposable contract that produces an olnpc from a stream, a size, a handler and
 * options.
 */
namespace qkgxu;

internal interface mzamd : global::System.IAsyncDisposable
{
	olnpc bneoa(xbzxe stream, int size, dumjg handler, dfqra options);
}
