/*
 * Runs a pipeline stage that takes queued input messages on a background task, turns each one into
 * outputs through the abstract Transform or TransformAsync, and forwards every output to the next
 * nodes that accept it. A state value returned by one transform is passed into the next. The
 * lifecycle is an integer state changed atomically by compare-exchange. Start starts the next
 * nodes, then begins processing and releases StartedTask. Complete and Fault count down matched
 * Start calls, cancel the loop, let it drain the queued messages, cancel any leftovers, then
 * notify the next nodes and finish Completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using StringFormatter = Rebex.StringUtil;

namespace Rebex.Net.Internal.Dataflow
{
	/// <summary>
	/// TState carries over from one message's result into the next transform, and is disposed when
	/// processing ends if it implements IDisposable.
	/// </summary>
	internal abstract class TransformNode<TInput, TOutput, TState> :
		LinkNode,
		ITransformNode<TInput, TOutput>,
		ITargetNode<TInput>,
		IPipelineNode
	{
		/// <summary>
		/// Normal flow is Created, Starting, Running, Completing, Completed; Connecting is held
		/// only during Connect, and Faulted is set by the processing loop when it fails.
		/// </summary>
		private const int StateCreated = 1;
		private const int StateRunning = 2;
		private const int StateCompleting = 3;
		private const int StateCompleted = 4;
		private const int StateConnecting = 5;
		private const int StateFaulted = 6;
		private const int StateStarting = 7;

		private readonly PipelineNodeSettings node_settings;
		/// <summary>
		/// Specifies a filtering function that determines whether a message of type TInput is accepted by this node.
		/// </summary>
		private readonly Func<TInput, IPipelineContext, bool> can_accept_input;
		private readonly TaskCompletionSource<object> completion_source;
		private readonly NodeCompletionMode completion_mode;
		private readonly CancellationTokenSource cancellation_source;
		private readonly int instance_id;
		private readonly NodeCollection<ITargetNode<TOutput>> next_nodes;
		private string name;
		private Task processing_task;
		private int start_count; // number of Start calls not yet matched by Complete
		private int node_state;
		/// <summary>
		/// ProcessAsync waits on this task, so no message is transformed before Start has built the
		/// next-node handlers and started the next nodes.
		/// </summary>
		private readonly TaskCompletionSource<object> started_source;
		/// <summary>
		/// Stays null until Start builds it, and the push and completion paths index into it.
		/// </summary>
		private NextNodeHandler[] next_node_handlers;
		/// <summary>
		/// Non-null only when a channel queue was chosen; ProcessAsync then reads from it directly
		/// instead of calling DequeueAsync.
		/// </summary>
		private readonly ChannelMessageQueue<PipelineMessage<TInput>> channel_queue;
		private readonly IMessageQueue<PipelineMessage<TInput>> message_queue;

		protected abstract Task<TransformResult<TState, TOutput>> TransformAsync(PipelineMessage<TInput> message, TState state);

		protected abstract TransformResult<TState, TOutput> Transform(PipelineMessage<TInput> message, TState state);

		/// <param name="canAcceptInput">Specifies a filtering function that determines whether a message of type TInput is accepted by this node.</param>
		/// <param name="nodeSettings">node settings</param>
		/// <param name="nextNodes">list of next nodes</param>
		/// <exception cref="ArgumentNullException"><paramref name="nodeSettings"/> is <c>null</c>; <paramref name="nextNodes"/> is <c>null</c>.</exception>
		protected TransformNode(Func<TInput, IPipelineContext, bool> canAcceptInput, PipelineNodeSettings nodeSettings, params ITargetNode<TOutput>[] nextNodes)
		{
			if (nodeSettings == null) throw new ArgumentNullException(nameof(nodeSettings));
			if (nextNodes == null) throw new ArgumentNullException(nameof(nextNodes));
			this.node_settings = nodeSettings;
			this.completion_mode = nodeSettings.CompletionMode;
			// The default enum value counts as unset and becomes Strict.
			if (this.completion_mode == default(NodeCompletionMode))
			{
				this.completion_mode = NodeCompletionMode.Strict;
			}

			// A null filter accepts every input.
			this.can_accept_input = canAcceptInput ?? PipelineDefaults.Filter<TInput>.AcceptAll;
			this.next_nodes = new NodeCollection<ITargetNode<TOutput>>();
			foreach (ITargetNode<TOutput> node in nextNodes)
			{
				this.next_nodes.Add(node);
			}

			// A channel queue needs both the platform feature and a channel queue type. Otherwise
			// a blocking queue is used, even when a channel type was requested.
			if (PlatformFeatures.UseFastQueues
				&& (this.node_settings.QueueType == MessageQueueType.ChannelSingle || this.node_settings.QueueType == MessageQueueType.ChannelMulti))
			{
				bool single = nodeSettings.QueueType == MessageQueueType.ChannelSingle;
				this.channel_queue = new ChannelMessageQueue<PipelineMessage<TInput>>(single);
				this.message_queue = this.channel_queue;
			}
			else
			{
				this.message_queue = new BlockingMessageQueue<PipelineMessage<TInput>>();
			}

			this.completion_source = new TaskCompletionSource<object>();
			this.cancellation_source = new CancellationTokenSource();
			this.node_state = StateCreated;
			this.start_count = 0;
			this.instance_id = GetUniqueInstanceId();
			this.name = CreateInstanceName(this.instance_id);
			this.started_source = new TaskCompletionSource<object>();
			this.next_node_handlers = null;
		}

		/// <summary>
		/// Adapts a filter that ignores the context and uses the default settings.
		/// </summary>
		protected TransformNode(Func<TInput, bool> canAcceptInput, OneOrMore<ITargetNode<TOutput>> nextNode)
			: this((value, context) => canAcceptInput(value), PipelineNodeSettings.Default, System.Linq.Enumerable.ToArray(nextNode.ToIEnumerable())) { }

		protected TransformNode(Func<TInput, IPipelineContext, bool> canAcceptInput, OneOrMore<ITargetNode<TOutput>> nextNode)
			: this(canAcceptInput, PipelineNodeSettings.Default, System.Linq.Enumerable.ToArray(nextNode.ToIEnumerable())) { }

		protected CancellationToken CancellationToken => this.cancellation_source.Token;

		protected IMessageQueue<PipelineMessage<TInput>> MessageQueue => this.message_queue;

		protected virtual bool IsSink => false;

		protected virtual bool SupportsAsync => true;

		protected Task StartedTask => this.started_source.Task;

		/// <summary>
		/// Sets next node.
		/// </summary>
		public void Connect(ITargetNode<TOutput> connectNode)
		{
			if (connectNode == null) throw new ArgumentNullException(nameof(connectNode));
			// Only a non-sink node in Created state can gain next nodes. The temporary Connecting
			// state makes a concurrent Start or Connect fail while the collection changes.
			if (!this.TryChangeState(StateCreated, StateConnecting) || this.IsSink)
				throw new InvalidOperationException();
			this.next_nodes.Add(connectNode);
			if (!this.TryChangeState(StateConnecting, StateCreated))
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Starts this node and all next nodes. Each call has to be matched by a call to Complete.
		/// </summary>
		public void Start()
		{
			try
			{
				// A repeated Start only adds to the count, so after two Starts a Strict node needs
				// two Completes.
				if (this.IsStarting() || this.IsRunning())
				{
					this.IncrementStartCount();
					return;
				}

				if (!this.TryChangeState(StateCreated, StateStarting))
				{
					throw new InvalidOperationException(string.Concat(StartErrorMessage, this.Name));
				}

				this.IncrementStartCount();
				// Handlers are a snapshot of the next nodes; Connect cannot add more afterwards
				// because the state is no longer Created.
				this.next_node_handlers = this.next_nodes.Select(node => new NextNodeHandler(node)).ToArray();
				NextNodeHandler[] handlers = this.next_node_handlers;
				for (int i = 0; i < handlers.Length; i++)
				{
					// Next nodes are started before this node processes anything, because their
					// CanAccept returns true only while they are running.
					handlers[i].Node.Start();
				}

				this.StartProcessing();
				if (!this.TryChangeState(StateStarting, StateRunning))
				{
					throw new InvalidOperationException(string.Concat(StartErrorMessage, this.Name));
				}
			}
			catch (Exception ex)
			{
				// The exception is not rethrown to the caller; it faults StartedTask, so the
				// TrySetResult in finally then does nothing.
				this.started_source.TrySetException(ex);
			}
			finally
			{
				// On success this completes StartedTask and releases the waiting ProcessAsync.
				this.started_source.TrySetResult(null);
			}
		}

		public void Complete()
		{
			// Complete and Fault share the shutdown sequence and differ only in how next nodes are
			// told and how Completion ends.
			this.CompleteCore(node => node.Complete(), this.SetCompleted);
		}

		public void Fault(Exception error)
		{
			// The same error is passed to every next node and faults Completion.
			this.CompleteCore(node => node.Fault(error), () => this.completion_source.TrySetException(error));
		}

		/// <summary>
		/// CreateMessage throws InvalidOperationException when the node is not taking messages.
		/// </summary>
		public Task OfferAsync(TInput value, IPipelineContext context)
		{
			PipelineMessage<TInput> message = this.CreateMessage(value, context);
			return this.MessageQueue.EnqueueAsync(message);
		}

		public void Offer(TInput value, IPipelineContext context)
		{
			PipelineMessage<TInput> message = this.CreateMessage(value, context);
			this.MessageQueue.Enqueue(message);
		}

		/// <summary>
		/// Determines whether this node is running and accepts the value.
		/// </summary>
		public virtual bool CanAccept(TInput value, IPipelineContext context)
		{
			// Requires Running even in Lenient mode, whereas CreateMessage in Lenient mode also
			// takes messages in later states.
			return this.IsRunning() && this.can_accept_input(value, context);
		}

		public IEnumerable<IPipelineNode> NextNodes => this.next_nodes.GetItems();

		public string Name
		{
			get => this.name;
			set
			{
				// A null or empty name is rejected; the initial name comes from the instance id.
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("value");
				this.name = value;
			}
		}

		public Task Completion => this.completion_source.Task;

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
			return this.processing_task;
		}

		protected virtual void StartProcessing()
		{
			// ProcessAsync runs on the thread pool, and Unwrap yields a task that ends only when
			// the whole loop ends.
			this.processing_task = TaskEx.Run<Task>(new Func<Task>(this.ProcessAsync)).Unwrap();
		}

		private void CompleteCore(Action<IPipelineNode> notifyNextNode, Action finish)
		{
			// Returns false while other Starts are still unmatched or completion has already
			// begun; throws when there are more Completes than Starts.
			if (!this.TryBeginCompletion())
				return;

			// Cancellation stops the loop, which then transforms the messages still queued before
			// the continuation below runs.
			this.CancelProcessing();
			// The continuation runs once the processing task ends, whether it succeeded or
			// faulted.
			this.GetProcessingTask().ContinueWith(task =>
			{
				try
				{
					// Messages enqueued after the drain have their operations cancelled rather
					// than transformed.
					this.CancelPendingMessages();
					((IDisposable)this.MessageQueue).Dispose();
					for (int i = 0; i < this.next_node_handlers.Length; i++)
					{
						NextNodeHandler handler = this.next_node_handlers[i];
						try
						{
							// A next node's exception is swallowed so the remaining nodes are
							// still notified.
							notifyNextNode((IPipelineNode)handler.Node);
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
					// finish runs in finally, so Completion is set even when cleanup throws.
					this.TryChangeState(StateCompleting, StateCompleted);
					finish();
				}
			});
		}

		private void CancelPendingMessages()
		{
			try
			{
				// A failing Cancel is reported as the operation's failure on background work
				// instead of stopping the loop.
				PipelineMessage<TInput>[] pending = this.MessageQueue.DequeueAll();
				EnumerableHelper.ForEach<PipelineMessage<TInput>>(pending, message =>
				{
					PipelineOperation operation = message.Context.Operation;
					try
					{
						operation.Cancel();
					}
					catch (Exception ex)
					{
						BackgroundWork.Queue(() => operation.Fail(ex));
					}
				});
			}
			catch (Exception)
			{
			}
		}

		private bool TryBeginCompletion()
		{
			// A faulted node begins completion on the first Complete or Fault, whatever the start
			// count.
			if (this.TryChangeState(StateFaulted, StateCompleting))
				return true;

			// Example: after two Starts the count is 2. The first Complete leaves 1 and returns
			// false in Strict mode; the second leaves 0 and moves Running to Completing.
			int count = this.DecrementStartCount();
			// In Lenient mode the first Complete on a running node completes it regardless of the
			// count.
			if (this.completion_mode == NodeCompletionMode.Lenient && this.TryChangeState(StateRunning, StateCompleting))
				return true;

			// An unmatched Complete takes the count to -1. It is put back to 0, but only if no
			// other thread changed it, and an exception is thrown.
			if (count < 0)
			{
				Interlocked.CompareExchange(ref this.start_count, 0, count);
				throw new InvalidOperationException(CompleteErrorMessage + this.Name);
			}

			return count == 0 && this.TryChangeState(StateRunning, StateCompleting);
		}

		private static string CreateInstanceName(int id)
		{
			return StringFormatter.Format(InstanceNameFormat, new object[] { id });
		}

		private int IncrementStartCount()
		{
			return Interlocked.Increment(ref this.start_count);
		}

		private int DecrementStartCount()
		{
			return Interlocked.Decrement(ref this.start_count);
		}

		private void CancelProcessing()
		{
			this.cancellation_source.Cancel();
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
			// Compare-exchange with 0 and 0 is an atomic read; it never writes, since no state
			// constant is 0.
			return Interlocked.CompareExchange(ref this.node_state, 0, 0);
		}

		private bool TryChangeState(int from, int to)
		{
			// Succeeds only when the current state equals from.
			return Interlocked.CompareExchange(ref this.node_state, to, from) == from;
		}

		/// <summary>
		/// Transforms messages left after cancellation, carrying the state along. An error is
		/// reported to its own message's operation and does not stop the rest.
		/// </summary>
		private async Task TransformRemainingAsync(IEnumerable<PipelineMessage<TInput>> messages, TState initialState)
		{
			TState state = initialState;
			foreach (PipelineMessage<TInput> message in messages)
			{
				try
				{
					state = await this.TransformMessageAsync(message, state).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					message.Context.Operation.ReportError(ex);
				}
			}
		}

		/// <summary>
		/// If the transform throws, the result stays default and ReportResult records the error
		/// instead.
		/// </summary>
		private async Task<TState> TransformMessageAsync(PipelineMessage<TInput> message, TState state)
		{
			TransformResult<TState, TOutput> result = default(TransformResult<TState, TOutput>);
			Exception error = null;
			IPipelineContext context = message.Context;
			try
			{
				// Nodes without async support fall back to the synchronous Transform here.
				if (this.SupportsAsync)
				{
					result = await this.TransformAsync(message, state).ConfigureAwait(false);
				}
				else
				{
					result = this.Transform(message, state);
				}
			}
			catch (Exception ex)
			{
				error = ex;
				message.Context.Operation.ReportError(ex);
				// The rethrow faults the node in the main loop, but TransformRemainingAsync
				// catches it per message.
				throw;
			}
			finally
			{
				this.ReportResult(result, context, error);
			}

			// Sinks forward nothing; their result only goes to ReportResult.
			if (!this.IsSink)
			{
				await this.PushOutputsAsync(result, context).ConfigureAwait(false);
			}

			// The returned state is fed into the transform of the next message.
			return result.State;
		}

		private TState TransformMessage(PipelineMessage<TInput> message, TState state)
		{
			TransformResult<TState, TOutput> result = default(TransformResult<TState, TOutput>);
			Exception error = null;
			IPipelineContext context = message.Context;
			try
			{
				result = this.Transform(message, state);
			}
			catch (Exception ex)
			{
				error = ex;
				message.Context.Operation.ReportError(ex);
				throw;
			}
			finally
			{
				this.ReportResult(result, context, error);
			}

			if (!this.IsSink)
			{
				this.PushOutputs(result, context);
			}

			return result.State;
		}

		private void ReportResult(TransformResult<TState, TOutput> result, IPipelineContext context, Exception error)
		{
			// Nothing is recorded without a context or when the context does not collect results.
			if (context == null || !context.CollectsResults)
				return;

			if (error != null)
			{
				context.SetNodeResult(this, error);
				return;
			}

			// A single output is stored as the object itself; otherwise the whole output
			// collection is stored.
			context.SetNodeResult(this, result.IsSingle ? (object)result.Output : result.Outputs);
		}

		private async Task PushOutputsAsync(TransformResult<TState, TOutput> result, IPipelineContext context)
		{
			if (result.IsSingle)
			{
				await this.PushOutputAsync(context, result.Output).ConfigureAwait(false);
				return;
			}

			foreach (TOutput output in result.Outputs)
			{
				await this.PushOutputAsync(context, output).ConfigureAwait(false);
			}
		}

		private void PushOutputs(TransformResult<TState, TOutput> result, IPipelineContext context)
		{
			if (result.IsSingle)
			{
				this.PushOutput(context, result.Output);
				return;
			}

			foreach (TOutput output in result.Outputs)
			{
				this.PushOutput(context, output);
			}
		}

		private async Task PushOutputAsync(IPipelineContext context, TOutput output)
		{
			// CheckNextNodes sets each handler's Accepted flag, and the offers below consume it.
			this.CheckNextNodes(context, output);
			for (int i = 0; i < this.next_node_handlers.Length; i++)
			{
				await this.next_node_handlers[i].OfferAsync(output, context).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Asks all next nodes whether they accept the output; fails when a node that refused it has already completed.
		/// </summary>
		private void CheckNextNodes(IPipelineContext context, TOutput output)
		{
			for (int i = 0; i < this.next_node_handlers.Length; i++)
			{
				NextNodeHandler handler = this.next_node_handlers[i];
				// A refusal from a running node just skips that node. A refusal from a node whose
				// Completion has finished cancels the operation and throws.
				if (!handler.TryAccept(output, context) && handler.IsCompleted)
				{
					context.Operation.Cancel();
					throw new PipelineException(StringFormatter.Format(TargetCompletedFormat, new object[] { this.Name, handler.Node.Name }));
				}
			}
		}

		private void PushOutput(IPipelineContext context, TOutput output)
		{
			this.CheckNextNodes(context, output);
			for (int i = 0; i < this.next_node_handlers.Length; i++)
			{
				this.next_node_handlers[i].Offer(output, context);
			}
		}

		private PipelineMessage<TInput> CreateMessage(TInput value, IPipelineContext context)
		{
			int state = this.GetState();
			// Created always rejects. Strict accepts only Running, while Lenient also accepts
			// later states such as Completing, so late messages are still queued.
			if (state == StateCreated)
				throw new InvalidOperationException(NotRunningMessage);
			if (state != StateRunning && this.completion_mode != NodeCompletionMode.Lenient)
				throw new InvalidOperationException(NotRunningMessage);
			return PipelineMessage.Create<TInput>(value, context);
		}

		private void SetCompleted()
		{
			this.completion_source.TrySetResult(null);
		}

		private async Task ProcessAsync()
		{
			// The synchronous path is taken only when it is preferred and the node lacks async
			// support. Otherwise TransformMessageAsync is used, which still calls Transform when
			// async is unsupported.
			bool transformSynchronously = this.node_settings.PreferSynchronous && !this.SupportsAsync;
			TState state = default(TState);
			PipelineMessage<TInput> message = default(PipelineMessage<TInput>);

			// wait until the node and its next nodes are started
			await this.StartedTask.ConfigureAwait(false);
			try
			{
				try
				{
					// The loop ends on cancellation, seen either here or as
					// OperationCanceledException from the read.
					while (!this.CancellationToken.IsCancellationRequested)
					{
						try
						{
							if (PlatformFeatures.UseFastQueues && this.channel_queue != null)
							{
								message = await this.channel_queue.ReadAsync(this.CancellationToken);
							}
							else
							{
								message = await this.message_queue.DequeueAsync(this.CancellationToken).ConfigureAwait(false);
							}
						}
						catch (OperationCanceledException)
						{
							break;
						}

						if (transformSynchronously)
						{
							state = this.TransformMessage(message, state);
						}
						else
						{
							state = await this.TransformMessageAsync(message, state).ConfigureAwait(false);
						}
					}

					// Messages queued before cancellation are still transformed rather than
					// dropped.
					PipelineMessage<TInput>[] remaining = this.MessageQueue.DequeueAll();
					await this.TransformRemainingAsync(remaining, state).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					// Only a running node becomes Faulted; a node already completing keeps its
					// state.
					this.TryChangeState(StateRunning, StateFaulted);
					// The last dequeued message's operation is failed and cancelled.
					if (message.HasValue)
					{
						PipelineOperation operation = message.Context.Operation;
						operation.Fail(ex);
						operation.Cancel();
					}

					this.CancelPendingMessages();
					// Fault waits on the processing task, which is this method's own task, so its
					// cleanup runs after this method returns.
					this.Fault(ex);
				}
			}
			finally
			{
				try
				{
					// The final state is disposed on both normal and faulted exit, and disposal
					// errors are ignored.
					IDisposable disposable = state as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Remembers whether its node accepted the current output between CheckNextNodes and the
		/// offer. The flag is reset at each delivery, so one acceptance allows one offer.
		/// </summary>
		private sealed class NextNodeHandler
		{
			private ITargetNode<TOutput> next_node;
			private bool accepted;

			public NextNodeHandler(ITargetNode<TOutput> node)
			{
				this.Node = node;
				this.Accepted = false;
			}

			public ITargetNode<TOutput> Node
			{
				get => this.next_node;
				private set => this.next_node = value;
			}

			private bool Accepted
			{
				get => this.accepted;
				set => this.accepted = value;
			}

			public bool TryAccept(TOutput output, IPipelineContext context)
			{
				this.Accepted = this.Node.CanAccept(output, context);
				return this.Accepted;
			}

			public bool IsCompleted => this.Node.Completion.IsCompleted;

			public Task OfferAsync(TOutput output, IPipelineContext context)
			{
				// only a node that accepted the output gets it
				if (!this.Accepted)
				{
					// A node that did not accept receives nothing, and a completed task is
					// returned.
					return TaskEx.CompletedTask;
				}

				this.Accepted = false;
				return this.Node.OfferAsync(output, context);
			}

			/// <summary>
			/// Delegates to Offer, so it follows the same accept-once rule.
			/// </summary>
			public void OfferMessage(TOutput output, IPipelineContext context)
			{
				this.Offer(output, context);
			}

			public void Offer(TOutput output, IPipelineContext context)
			{
				if (!this.Accepted)
				{
					return;
				}

				this.Accepted = false;
				this.Node.Offer(output, context);
			}
		}
	}
}
