/*
 * Bundles the caller's byte buffer, a completion source for an int result, a cancellation token
 * and a receive timeout. All four are fixed at construction.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Dataflow;

internal class AsyncStateMachineInvocationSpawner
{
	/// <summary>
	/// No argument is checked here, so nulls or defaults are stored as given.
	/// </summary>
	public AsyncStateMachineInvocationSpawner(ArrayView<byte> userBuffer, TaskCompletionSource<int> tcs, CancellationToken cancellationToken, TimeSpan receiveTimeout)
	{
		UserBuffer = userBuffer;
		TaskCompletionSource = tcs;
		CancellationToken = cancellationToken;
		ReceiveTimeout = receiveTimeout;
	}

	public ArrayView<byte> UserBuffer { get; private set; }
	public TaskCompletionSource<int> TaskCompletionSource { get; private set; }
	public CancellationToken CancellationToken { get; private set; }
	public TimeSpan ReceiveTimeout { get; private set; }
}
