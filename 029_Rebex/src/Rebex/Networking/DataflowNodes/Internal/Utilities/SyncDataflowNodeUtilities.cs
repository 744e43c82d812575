/*
 * Factories that build dataflow nodes from synchronous delegates. Observer overloads wrap Actions,
 * and overloads without an accept predicate use an always-true one. Transform overloads go through
 * the non-Task constructor of DataflowTransformNodeAsync, so those nodes report IsAsync as false.
 * They differ in how they treat state: one uses the caller's stateful function as given, one drops
 * the incoming state and context, and one passes the state through untouched.
 */
using System;
using Rebex.Networking.DataflowNodes;
using Rebex.Networking.DataflowNodes.Internal;

namespace Rebex.Networking.DataflowNodes.Internal.Utilities
{
	internal static class SyncDataflowNodeUtilities
	{
		// observe

		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Action<TInput, InputNodeContext> observeAction, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput)
		{
			// Pure pass-through to the observer node constructor.
			return new DataflowObserverNode<TInput>(observeAction, dataFlowNodeSettings, canAcceptInput);
		}

		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Action<TInput, InputNodeContext> observeAction, DataflowNodeSettings dataFlowNodeSettings)
		{
			// Uses the shared always-true handler, so every input is accepted.
			return new DataflowObserverNode<TInput>(observeAction, dataFlowNodeSettings, NodeUtilities.Handlers<TInput>.DefaultCanAcceptInputHandler);
		}

		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Action<TInput> observeAction)
		{
			// Drops the context to fit the two-argument shape. AcceptAllInput behaves exactly like
			// the shared default handler.
			return new DataflowObserverNode<TInput>((input, context) => observeAction(input), DataflowNodeSettings.Default, AcceptAllInput<TInput>);
		}

		public static IDataflowNode<TInput, NoOutput> Observe<TInput>(Action<TInput, InputNodeContext> observeAction)
		{
			return new DataflowObserverNode<TInput>(observeAction, DataflowNodeSettings.Default, NodeUtilities.Handlers<TInput>.DefaultCanAcceptInputHandler);
		}

		// transform

		public static IDataflowNode<TInput, TOutput> Transform<TInput, TOutput, TState>(Func<TInput, TState, InputNodeContext, StateAndResult<TState, TOutput>> transformFunc, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			// A synchronous transform binds to the non-async constructor, so the node reports
			// IsAsync as false.
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>(transformFunc, DataflowNodeSettings.Default, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> Transform<TInput, TOutput, TState>(Func<TInput, StateAndResult<TState, TOutput>> transformFunc, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			// The incoming state and context are discarded; whatever state transformFunc returns
			// becomes the node's next state.
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>((input, state, context) => transformFunc(input), DataflowNodeSettings.Default, canAcceptInput, nextNodes);
		}

		public static IDataflowNode<TInput, TOutput> Transform<TInput, TOutput, TState>(Func<TInput, TOutput> transformFunc, DataflowNodeSettings dataFlowNodeSettings, Func<TInput, InputNodeContext, bool> canAcceptInput, params IOutputNodeProvider<TOutput>[] nextNodes)
		{
			// The incoming state is returned unchanged with each output, so the node's state never
			// changes through this transform.
			return new DataflowTransformNodeAsync<TInput, TOutput, TState>((input, state, context) => StateAndResult.Create(state, transformFunc(input)), dataFlowNodeSettings, canAcceptInput, nextNodes);
		}

		// private utilities

		private static bool AcceptAllInput<TInput>(TInput input, InputNodeContext context)
		{
			// Accepts every input regardless of its value or context.
			return true;
		}
	}
}
