/*
 * Builds action and transform nodes from synchronous delegates, as counterparts to the Task-based
 * factory methods. Each method forwards straight to a DataFlowActionNode or DataFlowTransformNode
 * constructor and fills in what the caller left out. It uses DefaultSettings when no settings are
 * passed and a predicate accepting every item when no canAcceptInput is passed. It wraps the
 * delegate in a lambda that drops any context or state arguments the delegate does not take.
 */
using System;
using System.Diagnostics.Contracts;
using Rebex.Tasks;
using Rebex.Utils.Functional;

namespace Rebex.Net.DataFlow
{
    #region Internal Declaration

    internal static class DataFlowSyncNodeFactory
    {
        #region Sync versions

        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(Action<TInput, IDataFlowContext> itemAction, DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, IDataFlowContext, bool> canAcceptInput)
        {
            return new DataFlowActionNode<TInput>(itemAction, dataFlowNodeSettings, canAcceptInput);
        }

        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(Action<TInput, IDataFlowContext> itemAction, DataFlowNodeSettings dataFlowNodeSettings)
        {
            // With no predicate given, the shared DataflowTools.F<TInput>.AcceptAllFunc stands in
            // for canAcceptInput.
            return new DataFlowActionNode<TInput>(itemAction, dataFlowNodeSettings, DataflowTools.F<TInput>.AcceptAllFunc);
        }

        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(Action<TInput> itemAction)
        {
            // The context argument is discarded, and an inline lambda that returns true for every
            // item serves as the predicate.
            return new DataFlowActionNode<TInput>((input, _) => { itemAction(input); },
                                                           DataFlowNodeSettings.DefaultSettings, (_, __) => true);
        }

        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(Action<TInput, IDataFlowContext> itemAction)
        {
            return new DataFlowActionNode<TInput>(itemAction, DataFlowNodeSettings.DefaultSettings,
                                                           DataflowTools.F<TInput>.AcceptAllFunc);
        }

        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, IDataFlowContext, TransformFuncResultPair<TState, TOutput>> transformFunc,
            Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(
                transformFunc,
                DataFlowNodeSettings.DefaultSettings, canAcceptInput, nextNodes);
        }

        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TransformFuncResultPair<TState, TOutput>> transformFunc,
            Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // The incoming state and context are ignored, so the node's previous state never
            // reaches transformFunc, and the state in the returned pair is whatever transformFunc
            // puts there.
            return new DataFlowTransformNode<TInput, TOutput, TState>(
                (input, _, __) => transformFunc(input),
                DataFlowNodeSettings.DefaultSettings, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// TState appears in no parameter, so callers must give all three type arguments
        /// explicitly.
        /// </summary>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TOutput> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // The state handed in is returned unchanged: if the node supplies state s, the result
            // is the pair (s, transformFunc(input)).
            return new DataFlowTransformNode<TInput, TOutput, TState>(
                (input, state, _) => TransformFuncResultPair.MakeResult(state, transformFunc(input)),
                dataFlowNodeSettings, canAcceptInput, nextNodes);
        }

        #endregion
    }

    #endregion
}
