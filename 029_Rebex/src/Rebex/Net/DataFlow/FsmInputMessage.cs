/*
 * Carries a request buffer into a data-flow channel as a DataAvailable block message, along with a
 * list that gathers state-machine invocations. It serves as its own output message: it points back
 * to itself, adds no output bytes or context, needs no disposal and is never final.
 */
namespace Rebex.Net.Dataflow;

internal class FsmInputMessage : BlockMessage, IOutputMessage, IBlockMessage
{
	private readonly List<AsyncStateMachineInvocation> asyncStateMachineInvocationSpawners;

	public FsmInputMessage(ArrayView<byte> requestBuffer, int connectionId, long requestId, CancellationTokenSource dataFlowCts)
		: base(BasicMessages.DataAvailable, requestBuffer, connectionId, requestId, dataFlowCts)
	{
		asyncStateMachineInvocationSpawners = new List<AsyncStateMachineInvocation>();
	}

	/// <summary>
	/// Unlike the first constructor, this one also passes a completion source and a cancellation
	/// token to the base, with -1 as the final argument.
	/// </summary>
	public FsmInputMessage(ArrayView<byte> requestBuffer, TaskCompletionSource<int> taskCompletionSource, int connectionId, int requestId, CancellationToken cancellationToken, CancellationTokenSource dataFlowCts)
		: base(BasicMessages.DataAvailable, requestBuffer, taskCompletionSource, connectionId, requestId, cancellationToken, dataFlowCts, -1)
	{
		asyncStateMachineInvocationSpawners = new List<AsyncStateMachineInvocation>();
	}

	Task IBlockMessage.Accept(IDataFlowChannel channel)
	{
		return channel.AcceptAsync(this);
	}

	BlockMessage IOutputMessage.BackToStart => this;

	MessageDisposalPolicy IOutputMessage.DisposalPolicy => MessageDisposalPolicy.None;

	MessageContext IOutputMessage.Context => null;

	bool IOutputMessage.IsFinal => false;

	ArrayView<byte> IOutputMessage.OutputBuffer => ArrayView<byte>.Empty;

	/// <summary>
	/// Both constructors create this list empty, and callers add to this same instance.
	/// </summary>
	public List<AsyncStateMachineInvocation> AsyncStateMachineInvocationSpawners => asyncStateMachineInvocationSpawners;
}
