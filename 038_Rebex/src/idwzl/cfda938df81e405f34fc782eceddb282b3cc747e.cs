/*
 * mwmwl declares a bool property and a cancellable asynchronous call over a buffer range that
 * returns Task<int>; dfofa declares one asynchronous call with no parameters.
 */
using System.Threading;
using System.Threading.Tasks;
namespace idwzl {
internal interface mwmwl {
	bool lhaqz { get; }

	System.Threading.Tasks.Task<int> narmr(byte[] buffer, int offset, int count, CancellationToken cancellationToken);
}

internal interface dfofa {
	Task fjvuz();
}
}
