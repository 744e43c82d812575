/*
 * A transform node that holds either an asynchronous or a synchronous user transform and exposes
 * it to DataflowTransformNodeBase through the IsAsync, PerformTransformAsync and PerformTransform
 * overrides. Each transform receives the entry's item and context plus the current state, and
 * returns the next state together with the output. Which constructor runs decides isAsync. Only
 * the delegate matching that choice is assigned; the other field stays null, so only the matching
 * Perform method can run a transform.
 */
using System;
using System.Threading.Tasks;
using Rebex.Networking.DataflowNodes.Internal.Utilities;
using Rebex;
using Rebex.Networking.DataflowNodes;
using Rebex.Networking.DataflowNodes.Internal;

namespace Rebex.Networking.DataflowNodes.Internal
{
	internal class DataflowTransformNodeAsync<TInput, TOutput, TState> : DataflowTransformNodeBase<TInput, TOutput, TState>
	{
		// fields
		private readonly Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc;
		/// <summary>
		/// Set only by the synchronous constructor; null when the node was built with an async
		/// transform.
		/// </summary>
		private readonly Func<TInput, TState, InputNodeContext, StateAndResult<TState, TOutput>> syncTransformFunc;
		/// <summary>
		/// True for the Task-returning constructor and false for the synchronous one; reported to
		/// the base class through IsAsync.
		/// </summary>
		private readonly bool isAsync;

		// constructors
		public DataflowTransformNodeAsync(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, params IOutputNodeProvider<TOutput>[] nextNodes)
			: this(transformFunc, dataFlowNodeSettings, NodeUtilities.Handlers<TInput>.DefaultCanAcceptInputHandler, nextNodes)
		{
		}

		/// <summary>
		/// The null checks run after the base constructor has already received canAcceptInput,
		/// because the base call executes before this body.
		/// </summary>
		public DataflowTransformNodeAsync(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
			: base(canAcceptInput, dataFlowNodeSettings, nextNodes)
		{
			if (transformFunc == null)
				throw new ArgumentNullException("transformFunc");
			if (canAcceptInput == null)
				throw new ArgumentNullException("canAcceptInput");

			this.transformFunc = transformFunc;
			isAsync = true;
		}

		/// <summary>
		/// Synchronous variant: there is no overload of it without canAcceptInput, so callers must
		/// supply an accept predicate, such as the shared default handler.
		/// </summary>
		public DataflowTransformNodeAsync(Func<TInput, TState, InputNodeContext, StateAndResult<TState, TOutput>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
			: base(canAcceptInput, dataFlowNodeSettings, nextNodes)
		{
			if (transformFunc == null)
				throw new ArgumentNullException("transformFunc");
			if (canAcceptInput == null)
				throw new ArgumentNullException("canAcceptInput");

			this.syncTransformFunc = transformFunc;
			isAsync = false;
		}

		// properties
		protected override bool IsAsync
		{
			get { return isAsync; }
		}

		protected override async Task<StateAndResult<TState, TOutput>> PerformTransformAsync(InputNodeEntry<TInput> entry, TState state)
		{
			// ConfigureAwait(false) keeps the continuation off any captured synchronization
			// context; the state/result pair from the user transform is passed back unchanged.
			return await transformFunc(entry.Item, state, entry.Context).ConfigureAwait(false);
		}

		protected override StateAndResult<TState, TOutput> PerformTransform(InputNodeEntry<TInput> entry, TState state)
		{
			// Called without awaiting; any exception from the user delegate propagates straight to
			// the caller.
			return syncTransformFunc(entry.Item, state, entry.Context);
		}
	}
}
