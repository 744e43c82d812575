using System;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;
using Rebex.Tasks;
using Rebex.Utils.Functional;

namespace Rebex.Net.DataFlow
{
    /// <summary>
    /// Overload-heavy factory for action, transform, debug and lazy nodes. Overloads that take no
    /// settings pass DataFlowNodeSettings.DefaultSettings.
    /// </summary>
    internal static class DataFlowNodeFactory
    {
        /// <summary>
        /// Shared placeholder state for transforms that keep no state. Every stateless transform
        /// from this factory receives and returns this same instance, so its identity carries no
        /// per-node meaning.
        /// </summary>
        private static readonly object NULL_TRANSFORM_STATE = new object();

        #region Action Nodes Declaration

        /// <summary>
        /// Creates an action node.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="action">The action to be applied.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, Task> action, DataFlowNodeSettings dataFlowNodeSettings)
        {
            // With no filter given, the choice of which items to accept is left to
            // DataFlowActionNode itself.
            return new DataFlowActionNode<TInput>(action, dataFlowNodeSettings);
        }

        /// <summary>
        /// Creates an action node.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="action">The action to be applied.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, Task> action, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            DataFlowNodeSettings dataFlowNodeSettings)
        {
            // The filter here also sees the data flow context, so acceptance can depend on
            // pipeline state as well as on the item.
            return new DataFlowActionNode<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="action">The action to be applied.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, Task> action, DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput)
        {
            // The filter sees only the item; the context is not passed to it.
            return new DataFlowActionNode<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Function <paramref name="itemAction"/> is presented by the data flow context for the input items.
        ///
        /// Any type of item can be processed by created node and item is immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="itemAction">Function presented by the data flow context.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, IDataFlowContext, Task> itemAction, DataFlowNodeSettings dataFlowNodeSettings)
        {
            // The action here also receives the data flow context for each item.
            return new DataFlowActionNode<TInput>(itemAction, dataFlowNodeSettings);
        }

        /// <summary>
        /// Creates an action node.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Function <paramref name="itemAction"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="itemAction">Function presented by the data flow context.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, IDataFlowContext, Task> itemAction, DataFlowNodeSettings dataFlowNodeSettings,
            Func<TInput, bool> canAcceptInput)
        {
            return new DataFlowActionNode<TInput>(itemAction, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Function <paramref name="itemAction"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="itemAction">Function presented by the data flow context.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, IDataFlowContext, Task> itemAction, DataFlowNodeSettings dataFlowNodeSettings,
            Func<TInput, IDataFlowContext, bool> canAcceptInput)
        {
            return new DataFlowActionNode<TInput>(itemAction, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="action">The action to be applied.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, Task> action, DataFlowNodeSettings dataFlowNodeSettings,
            Func<TInput, IDataFlowContext, bool> canAcceptInput)
        {
            // The doc text says any item is accepted, but this overload forwards canAcceptInput,
            // so the filter decides.
            return new DataFlowActionNode<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        #region Default Settings Versions

        /// <summary>
        /// Creates an action node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="action">The action to be applied.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, Task> action)
        {
            // Overload resolution picks the Func<TInput, Task> plus settings version, so the
            // behaviour matches that overload with default settings.
            return CreateActionNode(action, DataFlowNodeSettings.DefaultSettings);
        }

        /// <summary>
        /// Creates an action node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="action">The action to be applied.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, Task> action, Func<TInput, IDataFlowContext, bool> canAcceptInput)
        {
            // The argument order differs from the Func<TInput, bool> variant below; the order of
            // settings and filter is what selects the overload.
            return CreateActionNode(action, canAcceptInput, DataFlowNodeSettings.DefaultSettings);
        }

        /// <summary>
        /// Creates an action node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="action">The action to be applied.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, Task> action, Func<TInput, bool> canAcceptInput)
        {
            // The settings come before the filter here, unlike the context-aware filter overload
            // above; swapping them would pick a different overload.
            return CreateActionNode(action, DataFlowNodeSettings.DefaultSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Function <paramref name="itemAction"/> is presented by the data flow context for the input items.
        ///
        /// Any type of item can be processed by created node and item is immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="itemAction">Function presented by the data flow context.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, IDataFlowContext, Task> itemAction)
        {
            return CreateActionNode(itemAction, DataFlowNodeSettings.DefaultSettings);
        }

        /// <summary>
        /// Creates an action node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Function <paramref name="itemAction"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="itemAction">Function presented by the data flow context.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, IDataFlowContext, Task> itemAction, Func<TInput, bool> canAcceptInput)
        {
            return CreateActionNode(itemAction, DataFlowNodeSettings.DefaultSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified action is applied for every inputted item and inputted item itself is also 
        /// propagated to the following nodes (if any).
        /// 
        /// Function <paramref name="itemAction"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <param name="itemAction">Function presented by the data flow context.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <returns>Action node.</returns>
        public static IDataFlowInputOutputNode<TInput, Unit> CreateActionNode<TInput>(
            Func<TInput, IDataFlowContext, Task> itemAction, Func<TInput, IDataFlowContext, bool> canAcceptInput)
        {
            // The Func<TInput, IDataFlowContext, bool> filter type selects the context-aware
            // overload; a lambda whose parameter count fits both filter shapes must be typed
            // explicitly.
            return CreateActionNode(itemAction, DataFlowNodeSettings.DefaultSettings, canAcceptInput);
        }

        #endregion // Default Settings Versions

        #endregion // Action Nodes Declaration

        #region Transform Nodes

        // TInput is the type of the nodes input element
        // TOutput is the type of the nodes output element

        /// <summary>
        /// Creates a transform node.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result
        /// from the function is then propagated then to the following nodes (if any).
        /// 
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Map func own state to return type.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // The transform returns both the output and the state for the next call, so state
            // flows from one invocation into the next for the lifetime of the node.
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
        }

        /// <summary>
        /// Creates a transform node. Transform node does not hold internal state - the state always 
        /// equals <see cref="Unit.Value"/>. This is a wrapper for 
        /// separate <code>statefull transform function</code> version with <see cref="Task{TResult}"/> is used 
        /// that always ignores and returns the <see cref="Unit.Value"/> as the state.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/>.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput>(
            Func<TInput, Task<TOutput>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // TState is inferred as object, because ToTransformFuncWithIgnoredState yields a
            // function over object state that always returns NULL_TRANSFORM_STATE.
            return CreateTransformNode(ToTransformFuncWithIgnoredState(transformFunc), dataFlowNodeSettings, nextNodes);
        }

        /// <summary>
        /// Creates a transform node.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings,
                                                                      canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings,
                                                                      canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Function <paramref name="transformFunc"/> is presented by the data flow context for the input items.
        ///
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
        }

        /// <summary>
        /// Creates a transform node.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Function <paramref name="transformFunc"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings,
                                                                      canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Function <paramref name="transformFunc"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="dataFlowNodeSettings">The data flow node settings.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings,
                                                                      canAcceptInput, nextNodes);
        }

        #region Default Settings Versions

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/>.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // Behaves the same as calling the settings overload with DefaultSettings; it
            // constructs the node directly instead.
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc,
                                                                      DataFlowNodeSettings.DefaultSettings, nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/>.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput>(
            Func<TInput, Task<TOutput>> transformFunc, params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // The nextNodes array is passed through unchanged; calling with no next nodes yields
            // an empty array, not null.
            return CreateTransformNode(ToTransformFuncWithIgnoredState(transformFunc), DataFlowNodeSettings.DefaultSettings,
                                       nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            Func<TInput, IDataFlowContext, bool> canAcceptInput, params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.DefaultSettings,
                                                                      canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/>.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput>(
            Func<TInput, Task<TOutput>> transformFunc, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // This resolves to the context-aware-filter overload with TState = object, and from
            // there to default settings.
            return CreateTransformNode(ToTransformFuncWithIgnoredState(transformFunc), canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            Func<TInput, bool> canAcceptInput, params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.DefaultSettings,
                                                                      canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/>.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput>(
            Func<TInput, Task<TOutput>> transformFunc, Func<TInput, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            // This resolves to the Func<TInput, bool> overload with TState = object.
            return CreateTransformNode(
                ToTransformFuncWithIgnoredState(transformFunc), canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Function <paramref name="transformFunc"/> is presented by the data flow context for the input items.
        ///
        /// Any type of item can be processed by created node and the item is also immediately accepted or 
        /// discarded. 
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc,
                                                                      DataFlowNodeSettings.DefaultSettings, nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Function <paramref name="transformFunc"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(
                transformFunc, DataFlowNodeSettings.DefaultSettings, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// 
        /// Specified transform function is applied for every inputted item and the item obtained as a result of this function 
        /// is then propagated then to the following nodes (if any).
        /// 
        /// Function <paramref name="transformFunc"/> is presented by the data flow context for the input items.
        ///
        /// Items can be processed by created node if specified <paramref name="canAcceptInput"/> function is satisfied.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <typeparam name="TState">The type of the transform state. The state relates to the transform function 
        /// and can carry a result of a previous function invocation to the next function invocation.
        /// This way the transform function can adjust depending on its last invocation results.</typeparam>
        /// <param name="transformFunc">Func to transform the inputted item of type <typeparamref name="TInput"/> to the item of 
        /// type <typeparamref name="TOutput"/> using state of type <typeparamref name="TState"/>.</param>
        /// <param name="canAcceptInput">Output in the function signifies that the input item satisfies the condition.</param>
        /// <param name="nextNodes">Array of nodes to which the output items processed by this transform node are piped to.</param>
        /// <returns>Transform node.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateTransformNode<TInput, TOutput, TState>(
            Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            Func<TInput, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
        {
            return new DataFlowTransformNode<TInput, TOutput, TState>(
                transformFunc, DataFlowNodeSettings.DefaultSettings, canAcceptInput, nextNodes);
        }

        #endregion // Default Settings Versions

        #endregion // Transform Nodes

        #region Special Helper Nodes

        /// <summary>
        /// Creates a debug (logger) node using default node connection <see cref="DataFlowNodeSettings.DefaultSettings"/>.
        /// Every input is logged with debug level. Any type of item can be processed by created node and 
        /// the item is also immediately accepted or discarded. 
        /// </summary>
        /// <param name="log">Debug log.</param>
        /// <returns>Log node.</returns>
        public static IDataFlowInputOutputNode<object, Unit> CreateDebugLoggerNode(ILog log)
        {
            // Explicit <object> keeps the node accepting any item type; each item is logged and
            // then passed on unchanged.
            return CreateActionNode<object>(
                obj =>
                {
                    // A logging failure is logged and swallowed, so it never faults the pipeline.
                    // A null item also ends up here, because obj.ToString() throws.
                    try
                    {
                        // Logs under the fixed "TLS" category, whatever the pipeline carries.
                        log.Write(LogLevel.Debug, "TLS", obj.ToString());
                    }
                    catch (Exception exception)
                    {
                        // If the log itself throws here, the exception escapes the action.
                        log.Write(LogLevel.Error, "TLS", exception.ToString());
                    }

                    // The work is synchronous, so an already-completed task is returned and no
                    // allocation is made per item.
                    return TaskTools.CompletedTask;
                });
        }

        #endregion // Special Helper Nodes

        #region Nodes Proxies

        /// <summary>
        /// Creates a <see cref="IDataFlowInputOutputNode{TInput, TOutput}"/> proxy implementation object
        /// using lazy evaluation.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <param name="lazy">Lazy-evaluated <see cref="IDataFlowInputOutputNode{TInput,TOutput}"/> implementation.</param>
        /// <returns>Proxy implementation.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateLazyNode<TInput, TOutput>(
            Lazy<IDataFlowInputOutputNode<TInput, TOutput>> lazy)
        {
            // The wrapped node is created only on first use through the proxy, and is not created
            // at all if the proxy is never used.
            return new LazyDataFlowNodeProxy<TInput, TOutput>(lazy);
        }

        /// <summary>
        /// Creates a <see cref="IDataFlowInputOutputNode{TInput, TOutput}"/> proxy implementation object
        /// using lazy evaluation.
        /// </summary>
        /// <typeparam name="TInput">The input element type of the node.</typeparam>
        /// <typeparam name="TOutput">The output element type of the node.</typeparam>
        /// <param name="creatorFunc">Function that provides lazy-evaluated <see cref="IDataFlowInputOutputNode{TInput,TOutput}"/> implementation.</param>
        /// <returns>Proxy implementation.</returns>
        public static IDataFlowInputOutputNode<TInput, TOutput> CreateLazyNode<TInput, TOutput>(
            Func<IDataFlowInputOutputNode<TInput, TOutput>> creatorFunc)
        {
            // Checked here so that a null factory fails now, not later on the first lazy access.
            if (creatorFunc == null)
                throw new ArgumentNullException("creatorFunc");

            // Lazy's default thread-safety mode means creatorFunc runs at most once, even when
            // first accessed concurrently.
            return new LazyDataFlowNodeProxy<TInput, TOutput>(new Lazy<IDataFlowInputOutputNode<TInput, TOutput>>(creatorFunc));
        }

        #endregion // Nodes Proxies

        // wraps function that produces only result on outputs and does not return any state
        // state is filed with constant value NULL_TRANSFORM_STATE instead
        internal static Func<TInput, object, Task<TransformFuncResultPair<object, TOutput>>> ToTransformFuncWithIgnoredState
            <TInput, TOutput>
            (Func<TInput, Task<TOutput>> originalTransformFunc)
        {
            // The input function's result is awaited without capturing the synchronization
            // context, so the continuation can run on any thread.
            return async (input, _) =>
            {
                // A fault or cancellation in originalTransformFunc propagates through the returned
                // task.
                var result = await originalTransformFunc(input).ConfigureAwait(false);
                return TransformFuncResultPair.MakeResult(NULL_TRANSFORM_STATE, result);
            };
        }

        // wraps function that produces only result on outputs and does not return any state
        // state is filed with constant value NULL_TRANSFORM_STATE instead
        internal static Func<TInput, object, TransformFuncResultPair<object, TOutput>>
            ToTransformFuncWithIgnoredState<TInput, TOutput>(Func<TInput, TOutput> originalTransformFunc)
        {
            // Synchronous counterpart; any incoming state is discarded and NULL_TRANSFORM_STATE is
            // always returned.
            return (input, _) =>
                   {
                       TOutput result = originalTransformFunc(input);
                       return TransformFuncResultPair.MakeResult(NULL_TRANSFORM_STATE, result);
                   };
        }
    }
}
