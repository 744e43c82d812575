/*
 * Runs one stage of a data-flow graph: queued input messages are processed one at a time with a
 * state carried from each message to the next, and outputs go to the connected next nodes. Start
 * moves the node from Created through Starting to Running, snapshots the next nodes into Target
 * wrappers, starts them, and launches the processing loop. Complete and Fault count down the
 * started sources; the call that wins the move to Completing cancels the loop and waits for it. It
 * then releases leftover messages, passes completion on to the targets and finishes Completion.
 * All state changes go through interlocked compare-and-swap, so ConnectTo works only before Start,
 * and Post or SendAsync only after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.DataFlow
{
	/// <summary>
	/// Base of a node that queues inputs, processes them with a state and forwards outputs to the connected nodes.
	/// </summary>
	/// <typeparam name="TInput">Type of the input passed to the node.</typeparam>
	/// <typeparam name="TOutput">The type of the output, dictates to which nodes data can be sent.</typeparam>
	/// <typeparam name="TState">Type of the state passed from one processed item to the next.</typeparam>
	internal abstract partial class DataFlowNode<TInput, TOutput, TState> : DataFlowNodeBase, IDataFlowNode<TInput, TOutput>, IDataFlowTarget<TInput>, IDataFlowNode
	{
		/// <summary>
		/// Node lifecycle values kept in the state field; Connecting and Starting are transient and
		/// last only while ConnectTo or Start runs.
		/// </summary>
		private const int StateCreated = 1;
		private const int StateRunning = 2;
		private const int StateCompleting = 3;
		private const int StateCompleted = 4;
		private const int StateConnecting = 5;
		private const int StateFaulted = 6;
		private const int StateStarting = 7;

		private readonly DataFlowNodeSettings nodeSettings;
		private readonly Func<TInput, DataFlowMessageHeader, bool> canAcceptInput;
		private readonly TaskCompletionSource<object> completion;
		private readonly CompletionBehavior completionBehavior;
		private readonly CancellationTokenSource cancellationSource;
		private readonly int id;
		private readonly ConcurrentNodeList<IDataFlowTarget<TOutput>> nextNodes;
		private string name;
		private Task processingTask;
		/// <summary>
		/// Number of Start calls not yet matched by Complete or Fault; each upstream node starts
		/// this node once.
		/// </summary>
		private int sourceCount;
		private int state;
		private readonly TaskCompletionSource<object> started;
		/// <summary>
		/// Snapshot of the next nodes taken in Start; it stays null until Start runs.
		/// </summary>
		private Target[] targets;
		/// <summary>
		/// Set only for the optimistic behaviors on an environment that supports it, in which case
		/// queue refers to the same object.
		/// </summary>
		private readonly AwaitableDataFlowQueue<DataFlowMessage<TInput>> awaitableQueue;
		private readonly IDataFlowQueue<DataFlowMessage<TInput>> queue;

		/// <summary>
		/// Processes a message asynchronously.
		/// </summary>
		protected abstract Task<DataFlowResult<TState, TOutput>> ProcessAsync(DataFlowMessage<TInput> message, TState state);

		/// <summary>
		/// Processes a message synchronously.
		/// </summary>
		protected abstract DataFlowResult<TState, TOutput> Process(DataFlowMessage<TInput> message, TState state);

		/// <summary>
		/// Create a new node.
		/// </summary>
		/// <param name="canAcceptInput">Determines whether the input is accepted. Receives the input and <see cref="DataFlowMessageHeader"/>.</param>
		/// <param name="nodeSettings">Additional settings of the node.</param>
		/// <param name="nextNodes">Nodes which can be connected to.</param>
		protected DataFlowNode(Func<TInput, DataFlowMessageHeader, bool> canAcceptInput, DataFlowNodeSettings nodeSettings, params IDataFlowTarget<TOutput>[] nextNodes)
		{
			if (nodeSettings == null)
				throw new ArgumentNullException("nodeSettings");

			if (nextNodes == null)
				throw new ArgumentNullException("nextNodes");

			this.nodeSettings = nodeSettings;
			this.completionBehavior = nodeSettings.CompletionBehavior;
			// A zero enum value means the setting was left unset, so the node waits for all of its
			// sources.
			if (this.completionBehavior == default(CompletionBehavior))
				this.completionBehavior = CompletionBehavior.WhenAllSourcesComplete;

			// A null predicate becomes accept-all, so CanAccept never calls a null delegate.
			this.canAcceptInput = canAcceptInput ?? DataFlowPredicates<TInput>.AcceptAll;
			this.nextNodes = new ConcurrentNodeList<IDataFlowTarget<TOutput>>();
			foreach (IDataFlowTarget<TOutput> node in nextNodes)
				this.nextNodes.Add(node);

			if (DataFlowEnvironment.SupportsAwaitableQueue
				&& (this.nodeSettings.Behavior == ParallelismBehavior.OptimisticUnordered || this.nodeSettings.Behavior == ParallelismBehavior.Optimistic))
			{
				bool unordered = nodeSettings.Behavior == ParallelismBehavior.OptimisticUnordered;
				this.awaitableQueue = new AwaitableDataFlowQueue<DataFlowMessage<TInput>>(unordered);
				this.queue = this.awaitableQueue;
			}
			else
			{
				this.queue = new DataFlowQueue<DataFlowMessage<TInput>>();
			}

			this.completion = new TaskCompletionSource<object>();
			this.cancellationSource = new CancellationTokenSource();
			this.state = StateCreated;
			this.sourceCount = 0;
			// The id gives a unique default name, which the Name setter can replace.
			this.id = DataFlowNodeBase.GetNextId();
			this.name = FormatDefaultName(this.id);
			// Completed at the end of Start, whether Start succeeded or failed; the processing
			// loop waits on it.
			this.started = new TaskCompletionSource<object>();
			this.targets = null;
		}

		/// <summary>
		/// Create a new node.
		/// </summary>
		/// <param name="canAcceptInput">Determines whether the input is accepted.</param>
		/// <param name="nextNode">Node which can be connected to.</param>
		protected DataFlowNode(Func<TInput, bool> canAcceptInput, NotNull<IDataFlowTarget<TOutput>> nextNode)
			: this((input, header) => canAcceptInput(input), Sequence.Of(nextNode).ToArray())
		{
		}

		/// <summary>
		/// Create a new node.
		/// </summary>
		/// <param name="canAcceptInput">Determines whether the input is accepted. Receives the input and <see cref="DataFlowMessageHeader"/>.</param>
		/// <param name="nextNode">Node which can be connected to.</param>
		protected DataFlowNode(Func<TInput, DataFlowMessageHeader, bool> canAcceptInput, NotNull<IDataFlowTarget<TOutput>> nextNode)
			: this(canAcceptInput, DataFlowNodeSettings.Default, Sequence.Of(nextNode).ToArray())
		{
		}

		protected CancellationToken Cancellation
		{
			get { return this.cancellationSource.Token; }
		}

		protected IDataFlowQueue<DataFlowMessage<TInput>> Queue
		{
			get { return this.queue; }
		}

		/// <summary>
		/// True if the node produces no output for next nodes.
		/// </summary>
		protected virtual bool IsTerminal
		{
			get { return false; }
		}

		/// <summary>
		/// True if the node processes messages with <see cref="ProcessAsync"/>, false if with <see cref="Process"/>.
		/// </summary>
		protected virtual bool IsAsynchronous
		{
			get { return true; }
		}

		protected Task Started
		{
			get { return this.started.Task; }
		}

		public void ConnectTo(IDataFlowTarget<TOutput> connectNode)
		{
			if (connectNode == null)
				throw new ArgumentNullException("connectNode");

			// Created moves to Connecting so a concurrent Start cannot snapshot the list
			// mid-change; once started, the node can no longer be connected, and terminal nodes
			// can never be.
			if (!this.TryChangeState(StateCreated, StateConnecting) || this.IsTerminal)
				throw new InvalidOperationException();

			this.nextNodes.Add(connectNode);

			// Returning to Created allows further connections and the later Start.
			if (!this.TryChangeState(StateConnecting, StateCreated))
				throw new InvalidOperationException();
		}

		public void Start()
		{
			try
			{
				// A later Start from another upstream node only counts a source; for example, two
				// upstream nodes give a count of 2, so under WhenAllSourcesComplete two Complete
				// calls are needed.
				if (this.IsStarting() || this.IsRunning())
				{
					this.IncrementSources();
					return;
				}

				// Completed, faulted or connecting nodes cannot start; the exception ends up in
				// the Started task rather than reaching the caller.
				if (!this.TryChangeState(StateCreated, StateStarting))
					throw new InvalidOperationException(StartFailedMessage + this.Name);

				this.IncrementSources();
				// Targets are started before this node's loop begins, so they are already starting
				// or running when the first output is forwarded.
				this.targets = this.nextNodes.Select(node => new Target(node)).ToArray();
				foreach (Target target in this.targets)
					target.Node.Start();

				this.StartProcessing();

				if (!this.TryChangeState(StateStarting, StateRunning))
					throw new InvalidOperationException(StartFailedMessage + this.Name);
			}
			catch (Exception x)
			{
				// Start failures are recorded here instead of being thrown.
				this.started.TrySetException(x);
			}
			finally
			{
				// Completes Started on success; after TrySetException this has no effect because
				// the task is already faulted.
				this.started.TrySetResult(null);
			}
		}

		public void Complete()
		{
			// Finishes normally once the source count allows it, then completes each target.
			this.EndProcessing(node => node.Complete(), this.SetCompleted);
		}

		public void Fault(Exception exception)
		{
			// Forwards the same exception to every target and faults this node's Completion.
			this.EndProcessing(node => node.Fault(exception), () => this.completion.TrySetException(exception));
		}

		public Task SendAsync(TInput input, DataFlowMessageHeader header)
		{
			DataFlowMessage<TInput> message = this.CreateMessage(input, header);
			// CreateMessage rejects input while the node is not yet started.
			return this.Queue.EnqueueAsync(message);
		}

		public void Post(TInput input, DataFlowMessageHeader header)
		{
			DataFlowMessage<TInput> message = this.CreateMessage(input, header);
			this.Queue.Enqueue(message);
		}

		public virtual bool CanAccept(TInput input, DataFlowMessageHeader header)
		{
			// Returns false unless the node is Running, even when the predicate would accept the
			// input.
			return this.IsRunning() && this.canAcceptInput(input, header);
		}

		public IEnumerable<IDataFlowNode> NextNodes
		{
			get { return this.nextNodes.GetSnapshot(); }
		}

		public string Name
		{
			get { return this.name; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("value");

				this.name = value;
			}
		}

		public Task Completion
		{
			get { return this.completion.Task; }
		}

		public Task GetProcessingTask()
		{
			return this.GetProcessingTaskCore();
		}

		public override string ToString()
		{
			return this.Name;
		}

		protected virtual Task GetProcessingTaskCore()
		{
			return this.processingTask;
		}

		protected virtual void StartProcessing()
		{
			// Unwrap makes the processing task end when the loop itself ends, not when the inner
			// task is merely created.
			this.processingTask = TaskUtil.Run<Task>(this.ProcessLoopAsync).Unwrap();
		}

		/// <summary>
		/// Finishes the node once processing is done and passes the completion on to next nodes.
		/// </summary>
		/// <param name="completeNext">Action called for each next node.</param>
		/// <param name="completeSelf">Action that completes this node.</param>
		private void EndProcessing(Action<IDataFlowNode> completeNext, Action completeSelf)
		{
			// Only the call that moves the node to Completing continues; other Complete or Fault
			// calls just decrement the source count.
			if (!this.TryBeginCompletion())
				return;

			// Cancelling wakes the loop's dequeue; the loop then processes what is still queued
			// before its task ends.
			this.CancelProcessing();

			TaskContinuation.Then(this.GetProcessingTask(), task =>
			{
				try
				{
					// Messages enqueued after the loop drained the queue are released here, then
					// the queue is disposed.
					this.ReleasePendingMessages();
					((IDisposable)this.Queue).Dispose();

					// Each target's failure is swallowed so that the remaining targets still
					// receive completion.
					foreach (Target target in this.targets)
					{
						try
						{
							completeNext((IDataFlowNode)target.Node);
						}
						catch (Exception)
						{
						}
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					// Runs even if releasing or forwarding failed, so Completion is always
					// finished.
					this.TryChangeState(StateCompleting, StateCompleted);
					completeSelf();

					// A faulted Completion is handed to ExceptionObserver.Observe.
					if (this.completion.Task.Exception != null)
						ExceptionObserver.Observe(this.completion.Task.Exception);

					// Disposed last, after the loop that used its token has ended.
					this.cancellationSource.Dispose();
				}
			});
		}

		private void ReleasePendingMessages()
		{
			try
			{
				DataFlowMessage<TInput>[] pending = this.Queue.DequeueAll();
				EnumerableUtil.ForEach(pending, message =>
				{
					DataFlowReporter reporter = message.Header.Reporter;
					try
					{
						reporter.Release();
					}
					catch (Exception x)
					{
						// The failure is reported in the background so the remaining messages are
						// still released.
						BackgroundAction.Run(() => reporter.Fail(x));
					}
				});
			}
			catch (Exception)
			{
			}
		}

		private bool TryBeginCompletion()
		{
			// A faulted node completes on the first call, regardless of the source count.
			if (this.TryChangeState(StateFaulted, StateCompleting))
				return true;

			// The count is decremented on every call past this point, even when a later branch
			// returns true.
			int remaining = this.DecrementSources();

			// Under WhenAnySourceCompletes the first source to complete ends the node; later calls
			// fail the transition and return false.
			if (this.completionBehavior == CompletionBehavior.WhenAnySourceCompletes && this.TryChangeState(StateRunning, StateCompleting))
				return true;

			// A negative count means more completions than starts: for example, one Start and two
			// Complete calls give 0 and then -1. The count is reset to 0 only if no one changed it
			// meanwhile, and the call throws.
			if (remaining < 0)
			{
				Interlocked.CompareExchange(ref this.sourceCount, 0, remaining);
				throw new InvalidOperationException(CompletionCountMessage + this.Name);
			}

			// Example: a count of 2 reaches 1 on the first Complete, which returns false, and 0 on
			// the second, which moves Running to Completing.
			return remaining == 0 && this.TryChangeState(StateRunning, StateCompleting);
		}

		private static string FormatDefaultName(int id)
		{
			return StringUtil.Format(DefaultNameFormat, id);
		}

		private int IncrementSources()
		{
			return Interlocked.Increment(ref this.sourceCount);
		}

		private int DecrementSources()
		{
			return Interlocked.Decrement(ref this.sourceCount);
		}

		private void CancelProcessing()
		{
			this.cancellationSource.Cancel();
		}

		private bool IsRunning()
		{
			return this.GetState() == StateRunning;
		}

		private bool IsStarting()
		{
			return this.GetState() == StateStarting;
		}

		private int GetState()
		{
			// A compare-exchange of 0 with 0 acts as a fenced read; it never writes, because state
			// is never 0.
			return Interlocked.CompareExchange(ref this.state, 0, 0);
		}

		private bool TryChangeState(int expected, int newState)
		{
			return Interlocked.CompareExchange(ref this.state, newState, expected) == expected;
		}

		/// <summary>
		/// Processes the messages left in the queue, reporting errors of each message separately.
		/// </summary>
		private async Task ProcessRemainingAsync(IEnumerable<DataFlowMessage<TInput>> messages, TState state)
		{
			// A failed message keeps the previous state for the next message; its error is
			// reported and the loop goes on with the rest.
			TState current = state;
			foreach (DataFlowMessage<TInput> message in messages)
			{
				try
				{
					current = await this.ProcessMessageAsync(message, current).ConfigureAwait(false);
				}
				catch (Exception x)
				{
					message.Header.Reporter.Report(x);
				}
			}
		}

		private async Task<TState> ProcessMessageAsync(DataFlowMessage<TInput> message, TState state)
		{
			// Starts as the default so the trace in finally can run when processing throws.
			DataFlowResult<TState, TOutput> result = default(DataFlowResult<TState, TOutput>);
			Exception error = null;
			DataFlowMessageHeader header = message.Header;
			try
			{
				if (this.IsAsynchronous)
					result = await this.ProcessAsync(message, state).ConfigureAwait(false);
				else
					result = this.Process(message, state);
			}
			catch (Exception x)
			{
				error = x;
				message.Header.Reporter.Report(x);
				// Rethrown after reporting: in the main loop this faults the node, while
				// ProcessRemainingAsync catches it per message.
				throw;
			}
			finally
			{
				this.TraceResult(result, header, error);
			}

			// Terminal nodes discard their outputs.
			if (!this.IsTerminal)
				await this.ForwardAsync(result, header).ConfigureAwait(false);

			// The returned state becomes the input state for the next message.
			return result.State;
		}

		/// <summary>
		/// Synchronous path, used only when the settings allow synchronous processing and the node
		/// is not asynchronous.
		/// </summary>
		private TState ProcessMessage(DataFlowMessage<TInput> message, TState state)
		{
			DataFlowResult<TState, TOutput> result = default(DataFlowResult<TState, TOutput>);
			Exception error = null;
			DataFlowMessageHeader header = message.Header;
			try
			{
				result = this.Process(message, state);
			}
			catch (Exception x)
			{
				error = x;
				message.Header.Reporter.Report(x);
				throw;
			}
			finally
			{
				this.TraceResult(result, header, error);
			}

			if (!this.IsTerminal)
				this.Forward(result, header);

			return result.State;
		}

		private void TraceResult(DataFlowResult<TState, TOutput> result, DataFlowMessageHeader header, Exception error)
		{
			// Nothing is traced without a header or with tracing off.
			if (header == null || !header.IsTracing)
				return;

			if (error != null)
			{
				header.Trace(this, error);
				return;
			}

			// A single output is traced as itself, several outputs as the collection.
			header.Trace(this, result.IsSingle ? (object)result.Output : result.Outputs);
		}

		private async Task ForwardAsync(DataFlowResult<TState, TOutput> result, DataFlowMessageHeader header)
		{
			if (result.IsSingle)
			{
				await this.SendToTargetsAsync(header, result.Output).ConfigureAwait(false);
				return;
			}

			// Each output is checked and sent separately, in order.
			foreach (TOutput output in result.Outputs)
				await this.SendToTargetsAsync(header, output).ConfigureAwait(false);
		}

		private void Forward(DataFlowResult<TState, TOutput> result, DataFlowMessageHeader header)
		{
			if (result.IsSingle)
			{
				this.PostToTargets(header, result.Output);
				return;
			}

			foreach (TOutput output in result.Outputs)
				this.PostToTargets(header, output);
		}

		private async Task SendToTargetsAsync(DataFlowMessageHeader header, TOutput output)
		{
			// The check runs first so that every target's Accepted flag is set before anything is
			// sent.
			this.CheckTargetsAccept(header, output);

			// Targets are awaited one after another, so a slow target delays the later ones.
			for (int i = 0; i < this.targets.Length; i++)
				await this.targets[i].SendAsync(output, header).ConfigureAwait(false);
		}

		/// <summary>
		/// Asks each next node whether it accepts the output; fails when a completed node refuses it.
		/// </summary>
		private void CheckTargetsAccept(DataFlowMessageHeader header, TOutput output)
		{
			for (int i = 0; i < this.targets.Length; i++)
			{
				Target target = this.targets[i];
				// A running target that refuses the output is skipped for it; only a refusal by an
				// already completed target releases the reporter and fails the message.
				if (!target.TryAccept(output, header) && target.IsCompleted)
				{
					header.Reporter.Release();
					throw new DataFlowException(StringUtil.Format(NotAcceptedMessageFormat, this.Name, target.Node.Name));
				}
			}
		}

		private void PostToTargets(DataFlowMessageHeader header, TOutput output)
		{
			this.CheckTargetsAccept(header, output);

			for (int i = 0; i < this.targets.Length; i++)
				this.targets[i].Post(output, header);
		}

		private DataFlowMessage<TInput> CreateMessage(TInput input, DataFlowMessageHeader header)
		{
			int current = this.GetState();
			if (current == StateCreated)
				throw new InvalidOperationException(NotRunningMessage);

			// Under WhenAnySourceCompletes, input is accepted in any state except Created;
			// otherwise only while Running.
			if (current != StateRunning && this.completionBehavior != CompletionBehavior.WhenAnySourceCompletes)
				throw new InvalidOperationException(NotRunningMessage);

			return DataFlowMessage.Create(input, header);
		}

		private void SetCompleted()
		{
			this.completion.TrySetResult(null);
		}

		/// <summary>
		/// Takes messages from the queue and processes them until the processing is cancelled, then processes the rest.
		/// </summary>
		private async Task ProcessLoopAsync()
		{
			// Processes messages synchronously only when the settings allow it and the node is not
			// asynchronous.
			bool synchronous = this.nodeSettings.AllowSynchronousProcessing && !this.IsAsynchronous;
			TState current = default(TState);
			DataFlowMessage<TInput> message = default(DataFlowMessage<TInput>);

			// Waits until Start has built the targets array used by forwarding.
			await this.Started.ConfigureAwait(false);

			try
			{
				try
				{
					while (!this.Cancellation.IsCancellationRequested)
					{
						try
						{
							if (DataFlowEnvironment.SupportsAwaitableQueue && this.awaitableQueue != null)
							{
								var item = await this.awaitableQueue.DequeueAwaitable(this.Cancellation);
								// A cancelled awaitable dequeue ends the loop without an
								// exception.
								if (item.IsCanceled)
									break;

								message = item.Item;
							}
							else
							{
								message = await this.queue.DequeueAsync(this.Cancellation).ConfigureAwait(false);
							}
						}
						catch (OperationCanceledException)
						{
							// Cancellation of the plain queue's dequeue is a normal end of the
							// loop.
							break;
						}

						if (synchronous)
							current = this.ProcessMessage(message, current);
						else
							current = await this.ProcessMessageAsync(message, current).ConfigureAwait(false);
					}

					// After cancellation, anything still queued is processed with the current
					// state.
					await this.ProcessRemainingAsync(this.Queue.DequeueAll(), current).ConfigureAwait(false);
				}
				catch (Exception x)
				{
					// The Faulted state lets the Fault call below bypass the source count in
					// TryBeginCompletion.
					this.TryChangeState(StateRunning, StateFaulted);

					// The message in hand when the error occurred has its reporter failed and
					// released.
					if (message.HasValue)
					{
						DataFlowReporter reporter = message.Header.Reporter;
						reporter.Fail(x);
						reporter.Release();
					}

					this.ReleasePendingMessages();
					// EndProcessing waits on this loop's own task, so the targets are faulted only
					// after this method returns.
					this.Fault(x);
				}
			}
			finally
			{
				try
				{
					// The state left after the last message is disposed if it is disposable;
					// dispose errors are ignored.
					IDisposable disposable = current as IDisposable;
					if (disposable != null)
						disposable.Dispose();
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Next node together with the result of its last acceptance check.
		/// </summary>
		private class Target
		{
			/// <summary>
			/// Accepted is set by TryAccept and consumed by one SendAsync or Post, so each output
			/// reaches only the targets that accepted it.
			/// </summary>
			public Target(IDataFlowTarget<TOutput> node)
			{
				this.Node = node;
				this.Accepted = false;
			}

			public IDataFlowTarget<TOutput> Node { get; private set; }

			private bool Accepted { get; set; }

			public bool TryAccept(TOutput output, DataFlowMessageHeader header)
			{
				this.Accepted = this.Node.CanAccept(output, header);
				return this.Accepted;
			}

			public bool IsCompleted
			{
				get { return this.Node.Completion.IsCompleted; }
			}

			public Task SendAsync(TOutput output, DataFlowMessageHeader header)
			{
				// A target that refused the output gets nothing and returns an already completed
				// task.
				if (!this.Accepted)
					return TaskUtil.CompletedTask;

				this.Accepted = false;
				return this.Node.SendAsync(output, header);
			}

			public void Post(TOutput output, DataFlowMessageHeader header)
			{
				if (!this.Accepted)
					return;

				this.Accepted = false;
				this.Node.Post(output, header);
			}
		}
	}
}
