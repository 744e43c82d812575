/*
 * Static factories that build dataflow nodes from delegates: observer nodes that consume input
 * without producing output, transform nodes that also forward to next nodes, a logging observer,
 * and lazily created nodes. Overloads without a settings argument forward to their settings-taking
 * counterparts or constructors with DataflowNodeSettings.Default. Transforms that have no state
 * are adapted to the stateful TState = object form by ConvertAcceptingInputContextWithState. That
 * adapter ignores the incoming state and attaches one shared placeholder object to every result.
 */
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System;
using Rebex;
using Rebex.Networking.DataflowNodes;
using Rebex.Networking.DataflowNodes.Internal;

namespace Rebex.Networking.DataflowNodes.Internal.Utilities
{
	internal static class DataflowNodeUtilities
	{
		/// <summary>
		/// Placeholder state attached to every result produced by the stateless adapters below, so
		/// a node built from a stateless transform always carries this same object as its state.
		/// </summary>
		private static readonly object dummyState = new object();

		// observe

		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, Task> observeFunc, DataflowNodeSettings dataFlowNodeSettings)
		{
			// The overloads that take settings construct the observer node directly; the
			// settings-free overloads further down delegate to them.
			return new DataflowObserverNode<TInput>(observeFunc, dataFlowNodeSettings);
		}
		/// <summary>
		/// Note the parameter order: this overload takes canAcceptInput before the settings, while
		/// the similar overload two below takes it after. The settings-free forwarder relies on
		/// that order to pick its target.
		/// </summary>
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, Task> observeFunc, Func<TInput, InputNodeContext, bool> canAcceptInput, DataflowNodeSettings dataFlowNodeSettings)
		{
			return new DataflowObserverNode<TInput>(observeFunc, dataFlowNodeSettings, canAcceptInput);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, Task> observeFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput)
		{
			return new DataflowObserverNode<TInput>(observeFunc, dataFlowNodeSettings, canAcceptInput);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, InputNodeContext, Task> observeFunc, DataflowNodeSettings dataFlowNodeSettings)
		{
			return new DataflowObserverNode<TInput>(observeFunc, dataFlowNodeSettings);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, InputNodeContext, Task> observeFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput)
		{
			return new DataflowObserverNode<TInput>(observeFunc, dataFlowNodeSettings, canAcceptInput);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, InputNodeContext, Task> observeFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput)
		{
			return new DataflowObserverNode<TInput>(observeFunc, dataFlowNodeSettings, canAcceptInput);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, Task> observeFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput)
		{
			return new DataflowObserverNode<TInput>(observeFunc, dataFlowNodeSettings, canAcceptInput);
		}
		/// <summary>
		/// From here on, each observe overload fills in DataflowNodeSettings.Default and forwards
		/// to one of the overloads above.
		/// </summary>
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, Task> observeFunc)
		{
			return Observe<TInput>(observeFunc, DataflowNodeSettings.Default);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, Task> observeFunc, Func<TInput, InputNodeContext, bool> canAcceptInput)
		{
			// Forwards to the overload that takes canAcceptInput before the settings.
			return Observe<TInput>(observeFunc, canAcceptInput, DataflowNodeSettings.Default);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, Task> observeFunc, Func<TInput, bool> canAcceptInput)
		{
			return Observe<TInput>(observeFunc, DataflowNodeSettings.Default, canAcceptInput);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, InputNodeContext, Task> observeFunc)
		{
			return Observe<TInput>(observeFunc, DataflowNodeSettings.Default);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, InputNodeContext, Task> observeFunc, Func<TInput, bool> canAcceptInput)
		{
			return Observe<TInput>(observeFunc, DataflowNodeSettings.Default, canAcceptInput);
		}
		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Func<TInput, InputNodeContext, Task> observeFunc, Func<TInput, InputNodeContext, bool> canAcceptInput)
		{
			return Observe<TInput>(observeFunc, DataflowNodeSettings.Default, canAcceptInput);
		}

		// transform-fallback

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			// nextNodes is a params array, so a caller may pass no next nodes and the node
			// receives an empty array.
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
		}

		/// <summary>
		/// Stateless variant: the Task-returning transform is wrapped into the stateful shape with
		/// TState fixed to object, then handed to the stateful overload.
		/// </summary>
		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			Func<TInput, object, Task<StateAndResult<object, TOutput>>> newTransformFunc = ConvertAcceptingInputContextWithState<TInput, TOutput>(transformFunc);

			// The explicit type arguments select the stateful overload with TState = object rather
			// than calling this overload again.
			return TransformAndFallback<TInput, TOutput, object>(newTransformFunc, dataFlowNodeSettings, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
		}

		/// <summary>
		/// The overloads below mirror the ones above but use DataflowNodeSettings.Default instead
		/// of a caller-supplied settings object.
		/// </summary>
		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, Task<StateAndResult<TState, TOutput>>> transformFunc, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, DataflowNodeSettings.Default, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			Func<TInput, object, Task<StateAndResult<object, TOutput>>> newTransformFunc = ConvertAcceptingInputContextWithState<TInput, TOutput>(transformFunc);

			return TransformAndFallback<TInput, TOutput, object>(newTransformFunc, DataflowNodeSettings.Default, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, Task<StateAndResult<TState, TOutput>>> transformFunc, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, DataflowNodeSettings.Default, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			Func<TInput, object, Task<StateAndResult<object, TOutput>>> newTransformFunc = ConvertAcceptingInputContextWithState<TInput, TOutput>(transformFunc);

			// Forwards to the stateful overload that takes only the accept predicate, which then
			// applies the default settings.
			return TransformAndFallback<TInput, TOutput, object>(newTransformFunc, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, Task<StateAndResult<TState, TOutput>>> transformFunc, Func<TInput, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, DataflowNodeSettings.Default, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, Func<TInput, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			Func<TInput, object, Task<StateAndResult<object, TOutput>>> newTransformFunc = ConvertAcceptingInputContextWithState<TInput, TOutput>(transformFunc);

			// Same adaptation as above, but for a predicate that sees only the input.
			return TransformAndFallback<TInput, TOutput, object>(newTransformFunc, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, DataflowNodeSettings.Default, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, DataflowNodeSettings.Default, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> TransformAndFallback<TInput, TOutput, TState>(Func<TInput, TState, InputNodeContext, Task<StateAndResult<TState, TOutput>>> transformFunc, Func<TInput, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, DataflowNodeSettings.Default, canAcceptInput, nextNodes);
		}

		// logging

		public static IDataflowNode<object, NoOutput> CreateLogNode(DataflowLogger logger)
		{
			// Observer node that logs each item's ToString() at Info level under the "TLS"
			// category. If ToString or that write throws, for example because the item is null,
			// the exception text is written at Error level instead. An exception thrown by the
			// Error write itself is not caught.
			return Observe<object>(item =>
			{
				try
				{
					logger.Write(LogLevel.Info, "TLS", item.ToString());
				}
				catch (Exception ex)
				{
					logger.Write(LogLevel.Error, "TLS", ex.ToString());
				}

				// The logging work runs synchronously, so an already-completed task is returned to
				// satisfy the Task-returning observe signature.
				return TaskUtilities.CompletedTask;
			});
		}

		// lazy

		public static IDataflowNode<TInput, TOutput> CreateLazy<TInput, TOutput>(Lazy<IDataflowNode<TInput, TOutput>> lazyNode)
		{
			// The Lazy instance is passed through as given; unlike the overload below, this one
			// does not check it for null.
			return new LazyDataflowNode<TInput, TOutput>(lazyNode);
		}

		public static IDataflowNode<TInput, TOutput> CreateLazy<TInput, TOutput>(Func<IDataflowNode<TInput, TOutput>> creatorFunc)
		{
			if (creatorFunc == null)
				throw new ArgumentNullException("creatorFunc");

			// Lazy<T> built from a factory uses ExecutionAndPublication mode, so creatorFunc runs
			// at most once, on the first access to Value, even under concurrent access.
			return new LazyDataflowNode<TInput, TOutput>(new Lazy<IDataflowNode<TInput, TOutput>>(creatorFunc));
		}

		// private utilities

		internal static Func<TInput, object, Task<StateAndResult<object, TOutput>>> ConvertAcceptingInputContextWithState<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc)
		{
			// The returned lambda ignores the state it receives. It awaits the wrapped transform
			// and pairs the result with dummyState, and an exception from the transform surfaces
			// as a faulted task.
			return async (input, state) =>
			{
				// ConfigureAwait(false) avoids resuming on a captured synchronization context.
				TOutput result = await transformFunc(input).ConfigureAwait(false);
				return StateAndResult.Create(dummyState, result);
			};
		}

		internal static Func<TInput, object, StateAndResult<object, TOutput>> ConvertAcceptingInputContextWithState<TInput, TOutput>(Func<TInput, TOutput> transformFunc)
		{
			// Synchronous counterpart of the adapter above: same dummy state, but exceptions from
			// transformFunc propagate directly to the caller.
			return (input, state) =>
			{
				TOutput result = transformFunc(input);
				return StateAndResult.Create(dummyState, result);
			};
		}
		
	}
}
