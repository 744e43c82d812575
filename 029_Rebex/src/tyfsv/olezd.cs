using Rebex;
using System;
using System.Threading.Tasks;

namespace tyfsv
{
    /// <summary>
    /// Extensions for data flow nodes creation.
    /// </summary>
    internal static class olezd
    {
        /// <summary>
        /// Creates an action node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        public static kanng<TInput, vkogt> cfmmm<TInput>(Func<TInput, Task> action, sbnuc dataFlowNodeSettings)
        {
            // The node accepts every input because no predicate is passed here.
            return new irkyw<TInput>(action, dataFlowNodeSettings);
        }


        /// <summary>
        /// Creates an action node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> cwbwg<TInput>(Func<TInput, Task> action, Func<TInput, ihktj, bool> canAcceptInput, sbnuc dataFlowNodeSettings)
        {
            // The parameter order differs from the overloads below (predicate before settings), so
            // calls with named or reordered arguments must match this signature.
            return new irkyw<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> kmgqp<TInput>(Func<TInput, Task> action, sbnuc dataFlowNodeSettings, Func<TInput, bool> canAcceptInput)
        {
            // This predicate sees only the input and not the ihktj value, unlike the two-argument
            // predicate overloads.
            return new irkyw<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        public static kanng<TInput, vkogt> uszsm<TInput>(Func<TInput, ihktj, Task> action, sbnuc dataFlowNodeSettings)
        {
            // The action receives the ihktj value that travels with each input, so it can react to
            // an error passed along with the data.
            return new irkyw<TInput>(action, dataFlowNodeSettings);
        }

        /// <summary>
        /// Creates an action node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> ekydk<TInput>(Func<TInput, ihktj, Task> action, sbnuc dataFlowNodeSettings, Func<TInput, bool> canAcceptInput)
        {
            // This combines an action that receives ihktj with a predicate that does not.
            return new irkyw<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> gmrbq<TInput>(Func<TInput, ihktj, Task> action, sbnuc dataFlowNodeSettings, Func<TInput, ihktj, bool> canAcceptInput)
        {
            // Both the action and the predicate receive the ihktj value that comes with each
            // input.
            return new irkyw<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node with configurable synchronization.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> uztco<TInput>(Func<TInput, Task> action, sbnuc dataFlowNodeSettings, Func<TInput, ihktj, bool> canAcceptInput)
        {
            // This combines an action that ignores ihktj with a predicate that receives it.
            return new irkyw<TInput>(action, dataFlowNodeSettings, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        public static kanng<TInput, vkogt> utrca<TInput>(Func<TInput, Task> action)
        {
            // Uses the shared default settings instance sbnuc.iqjnt, so all nodes built through
            // these shortcuts share one settings object.
            return cfmmm<TInput>(action, sbnuc.iqjnt);
        }

        /// <summary>
        /// Creates an action node.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> lzlpx<TInput>(Func<TInput, Task> action, Func<TInput, ihktj, bool> canAcceptInput)
        {
            // Forwards to cwbwg, which takes the predicate before the settings.
            return cwbwg<TInput>(action, canAcceptInput, sbnuc.iqjnt);
        }

        /// <summary>
        /// Creates an action node.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> pzfne<TInput>(Func<TInput, Task> action, Func<TInput, bool> canAcceptInput)
        {
            // Uses the default settings with a predicate that sees only the input.
            return kmgqp<TInput>(action, sbnuc.iqjnt, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        public static kanng<TInput, vkogt> sruus<TInput>(Func<TInput, ihktj, Task> action)
        {
            // Uses the default settings with an action that also receives ihktj.
            return uszsm<TInput>(action, sbnuc.iqjnt);
        }

        /// <summary>
        /// Creates an action node.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> qleaq<TInput>(Func<TInput, ihktj, Task> action, Func<TInput, bool> canAcceptInput)
        {
            // Uses the default settings; the predicate sees only the input.
            return ekydk<TInput>(action, sbnuc.iqjnt, canAcceptInput);
        }

        /// <summary>
        /// Creates an action node.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <param name="action">The task.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        public static kanng<TInput, vkogt> loqzf<TInput>(Func<TInput, ihktj, Task> action, Func<TInput, ihktj, bool> canAcceptInput)
        {
            // Uses the default settings; both the action and the predicate receive ihktj.
            return gmrbq<TInput>(action, sbnuc.iqjnt, canAcceptInput);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> lqser<TInput, TOutput, TState>(Func<TInput, TState, Task<dwjnc<TState, TOutput>>> transformFunc, sbnuc dataFlowNodeSettings,
            params aqwxx<TOutput>[] nextNodes)
        {
            // TState is threaded through each call: the transform returns a dwjnc carrying the
            // next state together with the outputs.
            return new juzml<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> crfyp<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, sbnuc dataFlowNodeSettings,
            params aqwxx<TOutput>[] nextNodes)
        {
            // Adapts a stateless one-to-one function to the stateful signature, with object as
            // TState, so the node's state is ignored and every call yields exactly one output.
            var wrappedTransformFunc = aqzfv<TInput, TOutput>(transformFunc);
            // This passes object as TState to match the adapter produced by aqzfv.
            return lqser<TInput, TOutput, object>(wrappedTransformFunc, dataFlowNodeSettings, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> xuihq<TInput, TOutput, TState>(Func<TInput, TState, Task<dwjnc<TState, TOutput>>> transformFunc, sbnuc dataFlowNodeSettings, Func<TInput, ihktj, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // This overload's predicate receives ihktj, so inputs arriving with an error can be
            // refused or admitted selectively.
            return new juzml<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> tiswd<TInput, TOutput, TState>(Func<TInput, TState, Task<dwjnc<TState, TOutput>>> transformFunc, sbnuc dataFlowNodeSettings, Func<TInput, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // This overload's predicate sees only the input value.
            return new juzml<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> rftyk<TInput, TOutput, TState>(Func<TInput, TState, ihktj, Task<dwjnc<TState, TOutput>>> transformFunc, sbnuc dataFlowNodeSettings, params aqwxx<TOutput>[] nextNodes)
        {
            // The transform receives ihktj as its third argument, so it can act on an error
            // delivered alongside the input.
            return new juzml<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
        }

        /// <summary>
        /// Creates a data flow node based on a transform function. The data flow node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) and sends all outputs to configured NEXT nodes.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> shjlc<TInput, TOutput, TState>(Func<TInput, TState, ihktj, Task<dwjnc<TState, TOutput>>> transformFunc, sbnuc dataFlowNodeSettings, Func<TInput, ihktj, bool> canAcceptInput, params aqwxx<TOutput>[] nextNodes)
        {
            // Both the transform and the predicate receive ihktj.
            return new juzml<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a data flow node based on a transform function. The data flow node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) and sends all outputs to configured NEXT nodes.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings.</param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> maohx<TInput, TOutput, TState>(Func<TInput, TState, ihktj, Task<dwjnc<TState, TOutput>>> transformFunc, sbnuc dataFlowNodeSettings, Func<TInput, bool> canAcceptInput, params aqwxx<TOutput>[] nextNodes)
        {
            // The transform receives ihktj but the predicate does not.
            return new juzml<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> jwgsw<TInput, TOutput, TState>(Func<TInput, TState, Task<dwjnc<TState, TOutput>>> transformFunc,
            params aqwxx<TOutput>[] nextNodes)
        {
            // This is the same as lqser but with the shared default settings.
            return new juzml<TInput, TOutput, TState>(transformFunc, sbnuc.iqjnt, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> osgxq<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc,
            params aqwxx<TOutput>[] nextNodes)
        {
            // Every input produces exactly one output; the wrapped function ignores the incoming
            // state.
            var wrappedTransformFunc = aqzfv<TInput, TOutput>(transformFunc);
            // Routes through lqser with the default settings, not directly to the constructor.
            return lqser<TInput, TOutput, object>(wrappedTransformFunc, sbnuc.iqjnt, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> whvsz<TInput, TOutput, TState>(Func<TInput, TState, Task<dwjnc<TState, TOutput>>> transformFunc, Func<TInput, ihktj, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            return new juzml<TInput, TOutput, TState>(transformFunc, sbnuc.iqjnt, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> utumm<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, Func<TInput, ihktj, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // Wraps the single-output function before delegating to whvsz with object state.
            var wrappedTransformFunc = aqzfv<TInput, TOutput>(transformFunc);
            // TState is fixed to object to match the adapter's signature.
            return whvsz<TInput, TOutput, object>(wrappedTransformFunc, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> gcapc<TInput, TOutput, TState>(Func<TInput, TState, Task<dwjnc<TState, TOutput>>> transformFunc, Func<TInput, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // This uses the default settings with a predicate over the input alone.
            return new juzml<TInput, TOutput, TState>(transformFunc, sbnuc.iqjnt, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates an asynchronous transformation node based on a transform function. The asynchronous transformation node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs), or exception (ERROR).
        /// All outputs are sent to configured data flow nodes (NEXT nodes). Supports synchronous input buffering.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> jwuwz<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc, Func<TInput, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // Single-output adapter; the predicate sees only the input.
            var wrappedTransformFunc = aqzfv<TInput, TOutput>(transformFunc);
            // Delegates to gcapc with object as TState.
            return gcapc<TInput, TOutput, object>(wrappedTransformFunc, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a data flow node based on a transform function. The data flow node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) and sends all outputs to configured NEXT nodes.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> nqezd<TInput, TOutput, TState>(Func<TInput, TState, ihktj, Task<dwjnc<TState, TOutput>>> transformFunc,
            params aqwxx<TOutput>[] nextNodes)
        {
            // This uses the default settings and a transform that receives ihktj, and it accepts
            // all inputs.
            return new juzml<TInput, TOutput, TState>(transformFunc, sbnuc.iqjnt, nextNodes);
        }

        /// <summary>
        /// Creates a data flow node based on a transform function. The data flow node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) and sends all outputs to configured NEXT nodes.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> ymxlf<TInput, TOutput, TState>(Func<TInput, TState, ihktj, Task<dwjnc<TState, TOutput>>> transformFunc, Func<TInput, ihktj, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // This uses the default settings; both the transform and the predicate receive ihktj.
            return new juzml<TInput, TOutput, TState>(transformFunc, sbnuc.iqjnt, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a data flow node based on a transform function. The data flow node transforms one incoming data flow element (input) to zero, one or more data flow elements (outputs) and sends all outputs to configured NEXT nodes.
        /// </summary>
        /// <typeparam name="TInput">Type of input data.</typeparam>
        /// <typeparam name="TOutput">Type of output data.</typeparam>
        /// <typeparam name="TState">Type of node state.</typeparam>
        /// <param name="transformFunc">
        /// The function that performs the following actions:
        /// - transforms the given TInput element into zero, one or more TOutput outputs or an exception (ERROR);
        /// - sends each output to all configured data flow nodes;
        /// - sends the exception (ERROR) to error handling nodes if such have been configured.
        /// </param>
        /// <param name="canAcceptInput">The predicate that determines whether this node is ready for asynchronous input processing.</param>
        /// <param name="nextNodes">The list of data flow nodes that receive outputs from this node (NEXT nodes).</param>
        public static kanng<TInput, TOutput> kmgtd<TInput, TOutput, TState>(Func<TInput, TState, ihktj, Task<dwjnc<TState, TOutput>>> transformFunc, Func<TInput, bool> canAcceptInput,
            params aqwxx<TOutput>[] nextNodes)
        {
            // This uses the default settings; the transform receives ihktj and the predicate sees
            // only the input.
            return new juzml<TInput, TOutput, TState>(transformFunc, sbnuc.iqjnt, canAcceptInput, nextNodes);
        }

        /// <summary>
        /// Creates a data flow node that logs all input.
        /// </summary>
        public static kanng<object, vkogt> bnykt(yoetv logWriter)
        {
            // create data flow node that logs all input
            return utrca<object>(
                inp =>
                {
                    // Logging failures, including a null input that makes ToString throw, are
                    // caught so that one bad item does not fault the node.
                    try
                    {
                        // Each item is written at Debug level under the "TLS" category, using its
                        // ToString text.
                        logWriter.eynxh(LogLevel.Debug, "TLS", inp.ToString());
                    }
                    catch (Exception ex)
                    {
                        // The failure is written through the same writer, so an exception thrown
                        // here as well escapes the lambda.
                        logWriter.eynxh(LogLevel.Error, "TLS", ex.ToString());
                    }

                    // Returns a shared task instead of an async lambda, because the work above is
                    // synchronous.
                    return hyxha.sxrrc;
                });
        }

        /// <summary>
        /// Creates a data flow node that defers their creation until it is requested. Allows creating of "circular" data flow graphs.
        /// </summary>
        /// <param name="lazyNode">The lazily created data flow node <see cref="Lazy{T}"/></param>
        public static kanng<TInput, TOutput> xlejr<TInput, TOutput>(Lazy<kanng<TInput, TOutput>> lazyNode)
        {
            // The wrapped node is resolved through Lazy, so it can refer to nodes declared later
            // and form a cycle.
            return new pshew<TInput, TOutput>(lazyNode);
        }

        /// <summary>
        /// Creates a data flow node that defers their creation until it is requested. Allows creating of "circular" data flow graphs.
        /// </summary>
        /// <param name="creatorFunc">Creator function. Creator function will be called when the node will be actually requested. Usually from the source node.</param>
        public static kanng<TInput, TOutput> zajre<TInput, TOutput>(Func<kanng<TInput, TOutput>> creatorFunc)
        {
            // Checked here because the Lazy constructor would otherwise be the one to reject null.
            if (creatorFunc == null)
                throw new ArgumentNullException("creatorFunc");

            // The default Lazy constructor uses thread-safe execution mode, so creatorFunc runs at
            // most once even when several threads request the node.
            return new pshew<TInput, TOutput>(new Lazy<kanng<TInput, TOutput>>(creatorFunc));
        }

        /// <summary>
        /// Adapts a Task-returning, stateless transform to the stateful shape; the incoming state
        /// argument is never used.
        /// </summary>
        internal static Func<TInput, object, Task<dwjnc<object, TOutput>>> aqzfv<TInput, TOutput>(Func<TInput, Task<TOutput>> transformFunc)
        {
            // This lambda is async so that a fault from transformFunc surfaces through the
            // returned task.
            return async (data, state) =>
            {
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context.
                var output = await transformFunc(data).ConfigureAwait(false);
                // The result always carries the shared noState sentinel rather than the incoming
                // state, so state never carries over between calls.
                return wzwak.hsvfg<TOutput, object>(noState, output);
            };
        }

        /// <summary>
        /// This is the synchronous counterpart of aqzfv; exceptions from transformFunc propagate
        /// directly to the caller.
        /// </summary>
        internal static Func<TInput, object, dwjnc<object, TOutput>> rhcad<TInput, TOutput>(Func<TInput, TOutput> transformFunc)
        {
            return (data, state) =>
            {
                var output = transformFunc(data);
                // As in aqzfv, the state slot is filled with the shared sentinel.
                return wzwak.hsvfg<TOutput, object>(noState, output);
            };
        }

        /// <summary>
        /// A single shared sentinel object stands in for "no state" in all object-typed transforms.
        /// </summary>
        static readonly object noState = new object();
    }
}
