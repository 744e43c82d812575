using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Rebex;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.DataFlow
{
	/// <summary>
	/// A base class for a node of the internal data flow network.
	/// </summary>
	/// <typeparam name="TInput">The type of the node input.</typeparam>
	/// <typeparam name="TOutput">The type of the node output.</typeparam>
	/// <typeparam name="TState">The type of the user value that represents the node internal state.</typeparam>
	abstract class DataFlowNode<TInput, TOutput, TState> : DataFlowBase, ISourceBlock<TInput, TOutput>, ITarget<TInput>, ISourceInternal
	{
		private const int StatusInitial = 1;
		private const int StatusRunning = 2;
		private const int StatusShuttingDown = 3;
		private const int StatusFinished = 4;
		private const int StatusLinking = 5;
		private const int StatusFaulted = 6;
		private const int StatusStarting = 7;

		private readonly DataFlowNodeSettings _nodeSettings;
		private readonly Func<TInput, ISourceDescriptor, bool> _predicate;
		private readonly TaskCompletionSource<object> _completionSource;
		private readonly ExecutionMode _executionMode;
		private readonly CancellationTokenSource _enterPrivateState;
		private readonly int _errorCategoryId;
		private readonly SafeLinkedList<ITarget<TOutput>> _nextNodes;
		private string _name;
		private Task _completionTask;
		private int _currentlyInInnerLoop;
		private int _status;
		private readonly TaskCompletionSource<object> _networkStartTcs;
		private Leg[] _legs;
		private readonly ConcurrentQueueWorkDistributor<WorkItem<TInput>> _distributor;
		private readonly IWorkCollection<WorkItem<TInput>> _workingSet;

		/// <summary>
		/// Performs the internal operation on the given input asynchronously, producing a new internal state and output value.
		/// </summary>
		/// <param name="item">The work item.</param>
		/// <param name="state">The internal state of the node.</param>
		/// <returns>
		/// The <see cref="KeyValue{TKey, TValue}"/> which has the just evaluated state in the key and the output in the value.
		/// </returns>
		protected abstract Task<KeyValue<TState, TOutput>> FindNextNodesAsync(WorkItem<TInput> item, TState state);

		/// <summary>
		/// Performs the internal operation on the given input, producing a new internal state and output value.
		/// </summary>
		/// <param name="item">The work item.</param>
		/// <param name="state">The internal state of the node.</param>
		/// <returns>
		/// The <see cref="KeyValue{TKey, TValue}"/> which has the just evaluated state in the key and the output in the value.
		/// </returns>
		protected abstract KeyValue<TState, TOutput> FindNextNodes(WorkItem<TInput> item, TState state);

		/// <summary>
		/// Initializes a new instance of the <see cref="DataFlowNode{TInput, TOutput, TState}"/> class.
		/// </summary>
		/// <param name="canAcceptInput">
		/// A method that can be used to determine, whether this instance wants to accept an incoming message.
		/// </param>
		/// <param name="nodeSettings">The node settings.</param>
		/// <param name="nextNodes">The nodes to follow in the network.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="nodeSettings"/> is <c>null</c>
		/// -or-
		/// <paramref name="nextNodes"/> is <c>null</c>
		/// </exception>
		protected DataFlowNode(Func<TInput, ISourceDescriptor, bool> canAcceptInput, DataFlowNodeSettings nodeSettings, params ITarget<TOutput>[] nextNodes)
		{
			if (nodeSettings == null) throw new ArgumentNullException("nodeSettings");
			if (nextNodes == null) throw new ArgumentNullException("nextNodes");

			_nodeSettings = nodeSettings;
			_executionMode = nodeSettings.ExecutionMode;
			// Default execution mode is treated as Ordered.
			if (_executionMode == ExecutionMode.Default) _executionMode = ExecutionMode.Ordered;

			_predicate = canAcceptInput ?? DataFlowPredicates.Of<TInput>.AcceptAll;

			_nextNodes = new SafeLinkedList<ITarget<TOutput>>();
			foreach (var node in nextNodes)
			{
				_nextNodes.Add(node);
			}

			bool useDistributor = false;
			if (DataFlow.WorkDistributionImplIsConcurrentQueue)
			{
				if (_nodeSettings.WorkDistribution == WorkDistributionType.Default || _nodeSettings.WorkDistribution == WorkDistributionType.ConcurrentQueue)
				{
					// Only the Default distribution preserves order; an explicit ConcurrentQueue
					// request does not.
					bool preserveOrder = (nodeSettings.WorkDistribution == WorkDistributionType.Default);
					_distributor = new ConcurrentQueueWorkDistributor<WorkItem<TInput>>(preserveOrder);
					_workingSet = _distributor;
					useDistributor = true;
				}
			}

			if (!useDistributor)
			{
				_workingSet = new BlockingCollectionPerLegWorkDistributor<WorkItem<TInput>>();
			}

			_completionSource = new TaskCompletionSource<object>();
			_enterPrivateState = new CancellationTokenSource();
			_status = StatusInitial;
			_currentlyInInnerLoop = 0;
			_errorCategoryId = DataFlowBase.NextErrorCategoryId();
			_name = CreateDefaultName(_errorCategoryId);
			_networkStartTcs = new TaskCompletionSource<object>();
			_legs = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataFlowNode{TInput, TOutput, TState}"/> class.
		/// </summary>
		/// <param name="canAcceptInput">
		/// A method that can be used to determine, whether this instance wants to accept an incoming message.
		/// </param>
		/// <param name="nextNode">The optional node to follow in the network.</param>
		protected DataFlowNode(Func<TInput, bool> canAcceptInput, Optional<ITarget<TOutput>> nextNode)
			: this((item, source) => canAcceptInput(item), nextNode) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DataFlowNode{TInput, TOutput, TState}"/> class.
		/// </summary>
		/// <param name="canAcceptInput">
		/// A method that can be used to determine, whether this instance wants to accept an incoming message.
		/// </param>
		/// <param name="nextNode">The optional node to follow in the network.</param>
		protected DataFlowNode(Func<TInput, ISourceDescriptor, bool> canAcceptInput, Optional<ITarget<TOutput>> nextNode)
			: this(canAcceptInput, DataFlowNodeSettings.Default, OptionalExtensions.AsEnumerable(nextNode).ToArray()) { }

		/// <summary>
		/// Gets a <see cref="CancellationToken"/> representing whether this instance is about to enter the pre-shutdown state.
		/// </summary>
		/// <value>
		/// A <see cref="CancellationToken"/> representing whether this instance is about to enter the pre-shutdown state.
		/// </value>
		protected CancellationToken CancellationToken
		{
			get { return _enterPrivateState.Token; }
		}

		/// <summary>
		/// Gets the collection of pending work items.
		/// </summary>
		/// <value>
		/// The collection of pending work items.
		/// </value>
		protected IWorkCollection<WorkItem<TInput>> WorkingSet
		{
			get { return _workingSet; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is a terminal node that does not route its output further.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance does not route its output; otherwise, <c>false</c>.
		/// </value>
		protected virtual bool IsTerminal
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance processes items using the asynchronous operation.
		/// </summary>
		/// <value>
		/// <c>true</c> if the asynchronous operation is used; otherwise, <c>false</c>.
		/// </value>
		protected virtual bool SupportsAsync
		{
			get { return true; }
		}

		/// <summary>
		/// Gets a <see cref="Task"/>, which represents the event when the network has been started.
		/// </summary>
		/// <value>
		/// A <see cref="Task"/>, which represents the event when the network has been started.
		/// </value>
		protected Task NetworkStarted
		{
			get { return _networkStartTcs.Task; }
		}

		/// <summary>
		/// Links the specified node to follow this instance in the network.
		/// </summary>
		/// <param name="nextNode">The node to follow this instance.</param>
		/// <exception cref="ArgumentNullException"><paramref name="nextNode"/> is <c>null</c>.</exception>
		/// <exception cref="InvalidOperationException">
		/// This instance of DataFlowNode does not accept links to other nodes.
		/// </exception>
		public void LinkTo(ITarget<TOutput> nextNode)
		{
			if (nextNode == null) throw new ArgumentNullException("nextNode");
			// The temporary Linking status keeps StartNetwork from moving to Starting while a link
			// is being added; a terminal node rejects links even in Initial state.
			if (!ReplaceStatus(StatusInitial, StatusLinking) || IsTerminal) throw new InvalidOperationException();
			_nextNodes.Add(nextNode);
			// Returns the status to Initial; this can only fail if the status changed during
			// linking.
			if (!ReplaceStatus(StatusLinking, StatusInitial)) throw new InvalidOperationException();
		}

		/// <summary>
		/// Starts the network.
		/// </summary>
		public void StartNetwork()
		{
			try
			{
				// Every further upstream source that reaches an already starting or running node
				// only adds to the source count; the downstream network is started just once.
				if (IsStarting() || IsRunning())
				{
					// Returning here still reaches the finally block, which completes
					// NetworkStarted; TrySetResult makes repeat completion harmless.
					IncrementSources();
					return;
				}

				if (!ReplaceStatus(StatusInitial, StatusStarting))
					throw new InvalidOperationException("StartNetwork() called from invalid state: " + Name);

				IncrementSources();
				// The leg array is a snapshot of the links taken at start; LinkTo is rejected once
				// the status leaves Initial, so the snapshot never becomes stale.
				_legs = _nextNodes.Select(node => new Leg(node)).ToArray();
				// Downstream nodes are started before this node's worker loop, so targets are
				// running and CanAccept returns true when the first output is routed.
				for (var i = 0; i < _legs.Length; i++) _legs[i].NextNode.StartNetwork();
				StartingInternal();

				if (ReplaceStatus(StatusStarting, StatusRunning)) return;

				throw new InvalidOperationException("StartNetwork() called from invalid state: " + Name);
			}
			catch (Exception ex)
			{
				// An exception during start faults NetworkStarted; the TrySetResult in finally
				// then has no effect.
				_networkStartTcs.TrySetException(ex);
			}
			finally
			{
				_networkStartTcs.TrySetResult(null);
			}
		}

		/// <summary>
		/// Forwards information that the upstream source network has stopped producing.
		/// </summary>
		public void UpstreamNetworkStopped()
		{
			RunOnShutdown(next => next.UpstreamNetworkStopped(), CompleteSuccessfully);
		}

		/// <summary>
		/// Forwards information about an error that occurred in the upstream part of the network.
		/// </summary>
		/// <param name="exception">The exception representing the error.</param>
		public void UpstreamNetworkError(Exception exception)
		{
			RunOnShutdown(
				next => next.UpstreamNetworkError(exception),
				() => _completionSource.TrySetException(exception));
		}

		/// <summary>
		/// Sends the provided message to this block asynchronously.
		/// </summary>
		/// <param name="item">The item being offered.</param>
		/// <param name="source">The source of the item.</param>
		/// <returns>A <see cref="Task"/> that represents the asynchronous send.</returns>
		public Task SendAsync(TInput item, ISourceDescriptor source)
		{
			var workItem = PrepareWorkItem(item, source);
			return WorkingSet.AddAsync(workItem);
		}

		/// <summary>
		/// Posts the provided message to this block.
		/// </summary>
		/// <param name="item">The item being offered.</param>
		/// <param name="source">The source of the item.</param>
		public void Post(TInput item, ISourceDescriptor source)
		{
			var workItem = PrepareWorkItem(item, source);
			WorkingSet.Add(workItem);
		}

		/// <summary>
		/// Decides, whether the item can be accepted by this instance.
		/// </summary>
		/// <param name="item">The item to evaluate the predicate with.</param>
		/// <param name="source">The source of the item.</param>
		/// <returns><c>true</c> if the item can be accepted; otherwise, <c>false</c>.</returns>
		public virtual bool CanAccept(TInput item, ISourceDescriptor source)
		{
			return IsRunning() && _predicate(item, source);
		}

		/// <summary>
		/// Gets the nodes this instance is parent to. Used for visualization purposes.
		/// </summary>
		/// <value>A list of child nodes.</value>
		public IEnumerable<ISourceInternal> NextNodes
		{
			get { return _nextNodes.GetEnumerable(); }
		}

		/// <summary>
		/// Gets or sets the name of the block this instance represents.
		/// </summary>
		/// <value>
		/// The name of the block this instance represents.
		/// </value>
		/// <exception cref="ArgumentException">The value is <c>null</c> or empty.</exception>
		public string Name
		{
			get { return _name; }
			set
			{
				if (string.IsNullOrEmpty(value)) throw new ArgumentException(DataFlowDiagnostics.ErrInvalidName);
				_name = value;
			}
		}

		/// <summary>
		/// Gets a <see cref="Task"/>, which represents the event when this instance completes completely.
		/// </summary>
		/// <value>
		/// A <see cref="Task"/>, which represents the event when this instance completes completely.
		/// </value>
		public Task Completion
		{
			get { return _completionSource.Task; }
		}

		/// <summary>
		/// Gets the task that represents the processing loop of this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="Task"/> that represents the processing loop of this instance.
		/// </returns>
		public Task GetWorkerTask()
		{
			return GetWorkerTaskInternal();
		}

		/// <summary>
		/// Returns the name of this instance.
		/// </summary>
		/// <returns>The name of this instance.</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Gets the task that represents the processing loop of this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="Task"/> that represents the processing loop of this instance.
		/// </returns>
		protected virtual Task GetWorkerTaskInternal()
		{
			return _completionTask;
		}

		/// <summary>
		/// Called, when this instance is about to start.
		/// </summary>
		protected virtual void StartingInternal()
		{
			_completionTask = TaskHelper.Run<Task>(WorkerLoop).Unwrap();
		}

		/// <summary>
		/// Enters the shutdown state and, once the processing loop ends, executes <paramref name="handle"/> on all forward nodes.
		/// </summary>
		/// <param name="handle">The delegate to handle all the forward nodes.</param>
		/// <param name="second">The delegate to execute after the forward nodes have been handled.</param>
		private void RunOnShutdown(Action<ISourceInternal> handle, Action second)
		{
			// Only the call that wins the transition into ShuttingDown performs the shutdown;
			// other calls return immediately.
			if (!EnterShutdown()) return;

			TriggerPreShutdownState();

			// do not block calling thread on Wait()/Result
			ContinuationHelper.ContinueWith(
				GetWorkerTask(),
				_ =>
				{
					try
					{
						// Items still queued are completed before the working set is disposed, so
						// their senders are released instead of waiting forever.
						ReleasePostponedItems();
						((IDisposable)WorkingSet).Dispose();

						// The stop or error notification is forwarded to every downstream node
						// only after this node's worker loop has ended, so no output is produced
						// after downstream is told to stop.
						for (int i = 0; i < _legs.Length; i++)
						{
							try
							{
								handle(_legs[i].NextNode);
							}
							catch (Exception) { /* we're in shutdown mode so we don't care anyway */ }
						}
					}
					catch (Exception)
					{
					}
					finally
					{
						// Status, completion and token disposal run in finally so Completion is
						// always signalled even if the forwarding above throws.
						ReplaceStatus(StatusShuttingDown, StatusFinished);
						// For a success path this sets the result; for the error path it sets the
						// exception, and whichever completion came first wins.
						second();
						if (_completionSource.Task.Exception != null)
						{
							ExceptionHelper.Observe(_completionSource.Task.Exception);
						}
						_enterPrivateState.Dispose();
					}
				});
		}

		/// <summary>
		/// Completes the items that remain in the working set.
		/// </summary>
		private void ReleasePostponedItems()
		{
			try
			{
				CollectionHelper.ForEach(WorkingSet.TakeAll(), item =>
				{
					var completion = item.Source.ItemCompletion;
					try
					{
						completion.Complete();
					}
					catch (Exception ex)
					{
						// Setting the exception is posted asynchronously so a failing completion
						// callback does not run inline and disturb the remaining items.
						AsyncHelper.Post(() => completion.SetException(ex));
					}
				});
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Tries to enter the shutdown state.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the shutdown started; otherwise, <c>false</c>.
		/// </returns>
		private bool EnterShutdown()
		{
			// A faulted node enters shutdown directly, without touching the source count, because
			// the worker loop already reported its own error.
			if (ReplaceStatus(StatusFaulted, StatusShuttingDown)) return true;

			// Each call to UpstreamNetworkStopped or UpstreamNetworkError accounts for one
			// upstream source; the counter was raised once per StartNetwork call, so the node
			// shuts down only when every source has stopped.
			int remaining = DecrementSources();

			// In FinishOnFirstSource mode the first stopping source ends the node, even while
			// other sources are still counted.
			if (_executionMode == ExecutionMode.FinishOnFirstSource && ReplaceStatus(StatusRunning, StatusShuttingDown)) return true;

			// A negative count means more stop notifications than StartNetwork calls; the counter
			// is reset to zero only if it still holds this value, then the mismatch is reported.
			if (remaining < 0)
			{
				Interlocked.CompareExchange(ref _currentlyInInnerLoop, 0, remaining);
				throw new InvalidOperationException(DataFlowDiagnostics.ErrSourceCountMismatch + Name);
			}

			// Only the Running to ShuttingDown transition returns true, so concurrent last-source
			// calls cannot both run the shutdown continuation.
			if (remaining == 0) return ReplaceStatus(StatusRunning, StatusShuttingDown);

			return false;
		}

		/// <summary>
		/// Creates the default name of a node.
		/// </summary>
		/// <param name="id">The node identifier.</param>
		/// <returns>The default name.</returns>
		private static string CreateDefaultName(int id)
		{
			return StringHelper.Format(DataFlowDiagnostics.DefaultNodeNameFormat, new object[] { id });
		}

		private int IncrementSources()
		{
			return Interlocked.Increment(ref _currentlyInInnerLoop);
		}

		private int DecrementSources()
		{
			return Interlocked.Decrement(ref _currentlyInInnerLoop);
		}

		/// <summary>
		/// Enters the pre-shutdown state.
		/// </summary>
		private void TriggerPreShutdownState()
		{
			_enterPrivateState.Cancel();
		}

		private bool IsRunning()
		{
			return GetCurrentStatus() == StatusRunning;
		}

		private bool IsStarting()
		{
			return GetCurrentStatus() == StatusStarting;
		}

		/// <summary>
		/// Gets the current status.
		/// </summary>
		/// <returns>The current status.</returns>
		private int GetCurrentStatus()
		{
			return Interlocked.CompareExchange(ref _status, 0, 0);
		}

		/// <summary>
		/// Sets the new status.
		/// </summary>
		/// <param name="oldState">The old state.</param>
		/// <param name="newState">The new state.</param>
		/// <returns>
		///   <c>true</c>, if the replacement was successful; otherwise, <c>false</c>.
		/// </returns>
		private bool ReplaceStatus(int oldState, int newState)
		{
			return Interlocked.CompareExchange(ref _status, newState, oldState) == oldState;
		}

		/// <summary>
		/// Processes the items that remained in the working set.
		/// </summary>
		/// <param name="items">The remaining items.</param>
		/// <param name="state">The internal state of the node.</param>
		private async Task ProcessRemainingAsync(IEnumerable<WorkItem<TInput>> items, TState state)
		{
			TState current = state;
			foreach (var item in items)
			{
				try
				{
					current = await ProcessItemAsync(item, current).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					item.Source.ItemCompletion.ReportError(ex);
				}
			}
		}

		/// <summary>
		/// Performs the internal operation asynchronously and routes its output.
		/// </summary>
		/// <param name="item">The work item passed into the node.</param>
		/// <param name="state">The internal state of the node.</param>
		/// <returns>
		/// The new internal state for the node.
		/// </returns>
		private async Task<TState> ProcessItemAsync(WorkItem<TInput> item, TState state)
		{
			KeyValue<TState, TOutput> found = default(KeyValue<TState, TOutput>);
			Exception error = null;
			ISourceDescriptor src = item.Source;

			try
			{
				if (SupportsAsync)
					found = await FindNextNodesAsync(item, state).ConfigureAwait(false);
				else
					found = FindNextNodes(item, state);
			}
			catch (Exception ex)
			{
				error = ex;
				// The error is reported to the item's source before rethrowing, so the caller's
				// handler sees an item already marked as failed.
				item.Source.ItemCompletion.ReportError(ex);
				throw;
			}
			finally
			{
				TraceResult(found, src, error);
			}

			if (!IsTerminal)
			{
				await RoutingToNextNodesAsync(found, src).ConfigureAwait(false);
			}

			// The key of the result becomes the state passed in for the next item; when the
			// operation fails, the state is not updated.
			return found.Key;
		}

		/// <summary>
		/// Performs the internal operation synchronously and routes its output.
		/// </summary>
		/// <param name="item">The work item passed into the node.</param>
		/// <param name="state">The internal state of the node.</param>
		/// <returns>
		/// The new internal state for the node.
		/// </returns>
		private TState ProcessItem(WorkItem<TInput> item, TState state)
		{
			KeyValue<TState, TOutput> found = default(KeyValue<TState, TOutput>);
			Exception error = null;
			ISourceDescriptor src = item.Source;

			try
			{
				found = FindNextNodes(item, state);
			}
			catch (Exception ex)
			{
				error = ex;
				item.Source.ItemCompletion.ReportError(ex);
				throw;
			}
			finally
			{
				TraceResult(found, src, error);
			}

			if (!IsTerminal)
			{
				RoutingToNextNodes(found, src);
			}

			return found.Key;
		}

		private void TraceResult(KeyValue<TState, TOutput> found, ISourceDescriptor src, Exception error)
		{
			if (src == null || !src.IsTracingEnabled) return;

			if (error != null)
			{
				src.Trace(this, error);
				return;
			}

			// A single result is traced as the value itself; otherwise the whole collection is
			// traced.
			src.Trace(this, found.IsUnique ? (object)found.Unique : found.More);
		}

		private async Task RoutingToNextNodesAsync(KeyValue<TState, TOutput> found, ISourceDescriptor src)
		{
			if (found.IsUnique)
			{
				await RoutingToNextNodesAsync(src, found.Unique).ConfigureAwait(false);
				return;
			}

			foreach (var item in found.More)
			{
				await RoutingToNextNodesAsync(src, item).ConfigureAwait(false);
			}
		}

		private void RoutingToNextNodes(KeyValue<TState, TOutput> found, ISourceDescriptor src)
		{
			if (found.IsUnique)
			{
				RoutingToNextNodes(src, found.Unique);
				return;
			}

			foreach (var item in found.More)
			{
				RoutingToNextNodes(src, item);
			}
		}

		private async Task RoutingToNextNodesAsync(ISourceDescriptor src, TOutput item)
		{
			CheckLegsCanAccept(src, item);

			for (int i = 0; i < _legs.Length; i++)
			{
				await _legs[i].SendAsync(item, src).ConfigureAwait(false);
			}
		}

		private void CheckLegsCanAccept(ISourceDescriptor src, TOutput item)
		{
			for (int i = 0; i < _legs.Length; i++)
			{
				var leg = _legs[i];
				// A leg that declines the item but is still running is skipped silently; only a
				// leg whose downstream node has already completed makes the whole item fail.
				if (leg.CanAccept(item, src)) continue;
				if (!leg.IsFinished) continue;

				// The item's completion is signalled before throwing so the producer is not left
				// waiting for an item that will never be delivered.
				src.ItemCompletion.Complete();
				throw new DataFlowException(StringHelper.Format(DataFlowDiagnostics.ErrFmtCannotAccept3, new object[] { Name, leg.NextNode.Name }));
			}
		}

		private void RoutingToNextNodes(ISourceDescriptor src, TOutput item)
		{
			CheckLegsCanAccept(src, item);

			for (int i = 0; i < _legs.Length; i++)
			{
				_legs[i].Post(item, src);
			}
		}

		/// <summary>
		/// Prepares the work item.
		/// </summary>
		/// <param name="item">The item to pass to the node.</param>
		/// <param name="source">The source node.</param>
		/// <returns>A ready-to-submit item.</returns>
		private WorkItem<TInput> PrepareWorkItem(TInput item, ISourceDescriptor source)
		{
			var status = GetCurrentStatus();
			if (status == StatusInitial)
			{
				throw new InvalidOperationException(DataFlowDiagnostics.ErrFmtCannotAccept1);
			}
			// After shutdown starts, new items are accepted only in PostponeIfFinishing mode; they
			// then stay queued and are released by ReleasePostponedItems.
			if (status != StatusRunning && _executionMode != ExecutionMode.PostponeIfFinishing)
			{
				throw new InvalidOperationException(DataFlowDiagnostics.ErrFmtCannotAccept1);
			}

			return WorkItem.Create(item, source);
		}

		private void CompleteSuccessfully()
		{
			_completionSource.TrySetResult(null);
		}

		/// <summary>
		/// The processing loop.
		/// </summary>
		private async Task WorkerLoop()
		{
			// Synchronous processing is used only when enabled in the settings and the node does
			// not support the async operation; otherwise ProcessItemAsync is used, which still
			// calls the synchronous method for such nodes.
			bool processSynchronously = _nodeSettings.AllowSynchronousProcessing && !SupportsAsync;
			TState res = default(TState);
			WorkItem<TInput> item = default(WorkItem<TInput>);

			// Processing waits until StartNetwork has finished wiring the legs, so _legs is never
			// null while items are routed; a failed start faults this task and the loop exits
			// through the catch below.
			await NetworkStarted.ConfigureAwait(false);

			try
			{
				try
				{
					while (!CancellationToken.IsCancellationRequested)
					{
						try
						{
							if (DataFlow.WorkDistributionImplIsConcurrentQueue && _distributor != null)
							{
								var work = await _distributor.TakeWhenAvailable(CancellationToken);
								// An empty result from the distributor means no more work, so the
								// loop stops just as it does on cancellation.
								if (work.IsEmpty) break;
								item = work.Item;
							}
							else
							{
								item = await _workingSet.TakeAsync(CancellationToken).ConfigureAwait(false);
							}
						}
						catch (OperationCanceledException)
						{
							break;
						}

						if (processSynchronously)
							res = ProcessItem(item, res);
						else
							res = await ProcessItemAsync(item, res).ConfigureAwait(false);
					}

					// Items queued before cancellation are still processed with the running state;
					// errors on them are reported per item and do not stop the rest.
					await ProcessRemainingAsync(WorkingSet.TakeAll(), res).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					// The fault status lets EnterShutdown proceed without decrementing the source
					// count when UpstreamNetworkError is called below.
					ReplaceStatus(StatusRunning, StatusFaulted);

					// The item that was being processed, if any, is failed and completed so its
					// producer is released.
					if (item.HasValue)
					{
						var completion = item.Source.ItemCompletion;
						completion.SetException(ex);
						completion.Complete();
					}

					ReleasePostponedItems();
					// The error is reported as if it came from upstream so this node shuts down
					// and forwards the error to downstream nodes.
					UpstreamNetworkError(ex);
				}
			}
			finally
			{
				try
				{
					// The final state is disposed if it is disposable, whether the loop ended
					// normally or with an error.
					var disposable = res as IDisposable;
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

		private class Leg
		{
			public Leg(ITarget<TOutput> node)
			{
				NextNode = node;
				HasItemPending = false;
			}

			public ITarget<TOutput> NextNode { get; private set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has a message pending.
			/// </summary>
			/// <value>
			/// <c>true</c> if this instance has a message pending; otherwise, <c>false</c>.
			/// </value>
			private bool HasItemPending { get; set; }

			/// <summary>
			/// Determines whether this instance can accept the item.
			/// </summary>
			/// <param name="item">The item to decide upon.</param>
			/// <param name="source">The source.</param>
			/// <returns>
			/// <c>true</c> if the instance can accept the item; otherwise, <c>false</c>.
			/// </returns>
			public bool CanAccept(TOutput item, ISourceDescriptor source)
			{
				// CanAccept records the answer on the leg, and the following SendAsync or Post
				// only forwards when that flag is set, so every send must be preceded by CanAccept
				// on the same leg for the same item.
				HasItemPending = NextNode.CanAccept(item, source);
				return HasItemPending;
			}

			/// <summary>
			/// Gets a value indicating whether this instance is finished.
			/// </summary>
			/// <value>
			///   <c>true</c> if this instance is finished; otherwise, <c>false</c>.
			/// </value>
			public bool IsFinished
			{
				get { return NextNode.Completion.IsCompleted; }
			}

			/// <summary>
			/// Sends the specified item asynchronously.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="source">The source.</param>
			/// <returns>
			/// The <see cref="Task"/> that is signalled when the item is accepted by this instance.
			/// </returns>
			public Task SendAsync(TOutput item, ISourceDescriptor source)
			{
				if (HasItemPending)
				{
					HasItemPending = false;
					return NextNode.SendAsync(item, source);
				}

				return TaskHelper.CompletedTask;
			}

			/// <summary>
			/// Posts the specified item.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="source">The source.</param>
			public void Post(TOutput item, ISourceDescriptor source)
			{
				if (!HasItemPending) return;
				HasItemPending = false;
				NextNode.Post(item, source);
			}
		}
	}
}
