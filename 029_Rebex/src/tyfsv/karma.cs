using System;
using System.Collections.Concurrent;

namespace tyfsv
{
    /// <summary>
    /// Factory for creating data flow graph nodes.
    /// </summary>
    internal static class karma
    {
        /// <summary>
        /// Creates an action node that invokes the specified action for each incoming element in a data flow node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <param name="action">The action.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">A predicate that determines whether an input can be accepted.</param>
        public static kanng<TInput, vkogt> vteok<TInput>(Action<TInput, ihktj> action, sbnuc dataFlowNodeSettings, Func<TInput, ihktj, bool> canAcceptInput)
        {
            // The action is synchronous, and both it and the predicate receive ihktj; no null
            // check is made here.
            return new irkyw<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node that invokes the specified action for each incoming element in a data flow node with a default settings.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <param name="action">The action.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        public static kanng<TInput, vkogt> acupa<TInput>(Action<TInput, ihktj> action, sbnuc dataFlowNodeSettings)
        {
            // Uses the shared accept-all predicate, so no new delegate is allocated for each node.
            return new irkyw<TInput>(action, dataFlowNodeSettings, lodxw.fitsl<TInput>.ptlgy);
        }

        /// <summary>
        /// Creates an action node that invokes the specified action for each incoming element in a data flow node.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <param name="action">The action.</param>
        public static kanng<TInput, vkogt> inhxt<TInput>(Action<TInput> action)
        {
            // Both lambdas discard ihktj, so an input arriving with an error is still passed to
            // the action as plain data.
            return new irkyw<TInput>((data, state) => action(data), sbnuc.iqjnt, (data, state) => true);
        }

        /// <summary>
        /// Creates an action node that invokes the specified action for each incoming element in a data flow node.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <param name="action">The action.</param>
        public static kanng<TInput, vkogt> mkmft<TInput>(Action<TInput, ihktj> action)
        {
            // This uses the default settings and the shared accept-all predicate.
            return new irkyw<TInput>(action, sbnuc.iqjnt, lodxw.fitsl<TInput>.ptlgy);
        }

        /// <summary>
        /// Creates a transform node based on a transform function.
        /// The transform node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) or an exception and sends all the outputs to configured NEXT nodes.
        /// The task that performs the transformation is synchronous. The node buffers incoming inputs according to the default settings.
        /// </summary>
        /// <typeparam name="TInput">Type of input.</typeparam>
        /// <typeparam name="TOutput">Type of output.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions: 
        /// - transforms the given TInput element into zero, one or more TOutputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes; 
        /// - sends the exception (ERROR) to error handling nodes if exception occurred and if error handling nodes have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether the node is ready for input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> gexyw<TInput, TOutput, TState>(Func<TInput, TState, ihktj, dwjnc<TState, TOutput>> transformFunc, Func<TInput, ihktj, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // Selects juzml's synchronous constructor, so the node reports itself as not
            // asynchronous.
            return new juzml<TInput, TOutput, TState>(transformFunc, sbnuc.iqjnt, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node based on a transform function.
        /// The transform node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) or an exception and sends all the outputs to configured NEXT nodes.
        /// The task that performs the transformation is synchronous. The node buffers incoming inputs according to the node settings.
        /// </summary>
        /// <typeparam name="TInput">Type of input.</typeparam>
        /// <typeparam name="TOutput">Type of output.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions: 
        /// - transforms the given TInput element into zero, one or more TOutputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes; 
        /// - sends the exception (ERROR) to error handling nodes if exception occurred and if error handling nodes have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether the node is ready for input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> fjyws<TInput, TOutput, TState>(Func<TInput, dwjnc<TState, TOutput>> transformFunc, Func<TInput, ihktj, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // The wrapper drops the incoming state and ihktj; the returned dwjnc decides the next
            // state.
            var wrapperTransformFunc = new Func<TInput, TState, ihktj, dwjnc<TState, TOutput>>((data, state, error) => transformFunc(data));
            return new juzml<TInput, TOutput, TState>(wrapperTransformFunc, sbnuc.iqjnt, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a transform node based on a transform function.
        /// The transform node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) or an exception and sends all the outputs to configured NEXT nodes.
        /// The task that performs the transformation is synchronous. The node buffers incoming inputs according to the node settings.
        /// </summary>
        /// <typeparam name="TInput">Type of input.</typeparam>
        /// <typeparam name="TOutput">Type of output.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">The transform function that transforms one input into one output.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether the node is ready for input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this action node.</param>
        public static kanng<TInput, TOutput> jkysi<TInput, TOutput, TState>(Func<TInput, TOutput> transformFunc, sbnuc dataFlowNodeSettings, Func<TInput, ihktj, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // The current state is passed back unchanged, so with this overload the state never
            // changes.
            var wrapperTransformFunc = new Func<TInput, TState, ihktj, dwjnc<TState, TOutput>>((data, state, error) => wzwak.hsvfg<TOutput, TState>(state, transformFunc(data)));
            // Unlike the other overloads in this class, this one takes caller-supplied settings.
            return new juzml<TInput, TOutput, TState>(wrapperTransformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
        }
    }
}
