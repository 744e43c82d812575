/*
 * Wraps a user transform delegate as a data-flow node: each input item and the state left by the
 * previous item go in, and a TransformFuncResultPair carrying a new state and an output comes
 * back. Constructors accept an asynchronous or a synchronous transform, with or without the
 * IDataFlowContext argument, and an optional acceptance predicate. The shorter forms adapt their
 * arguments and chain down to one of two full constructors. Those store the delegate and set
 * _isAsyncNode, which IsAsyncNode reports to DataFlowNodeBase.
 */
using System;
using System.Threading.Tasks;
using Rebex.Tasks;

namespace Rebex.Net.DataFlow
{
    internal class DataFlowTransformNode<TInput, TOutput, TState> : DataFlowNodeBase<TInput, TOutput, TState>
    {
        /// <summary>
        /// Set only by the full asynchronous constructor; stays null on a node built with a
        /// synchronous transform.
        /// </summary>
        private readonly Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> _transformFuncAsync;

        /// <summary>
        /// Set only by the synchronous constructor; stays null on an asynchronous node.
        /// </summary>
        private readonly Func<TInput, TState, IDataFlowContext, TransformFuncResultPair<TState, TOutput>> _transformFunc;

        private readonly bool _isAsyncNode;

        /// <summary>
        /// Adapts a transform that ignores the context by wrapping it in a lambda that drops the
        /// third argument, then chains to the constructor that supplies the accept-all predicate.
        /// </summary>
        public DataFlowTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings,
            params IDataFlowInputNode<TOutput>[] nextNodes)
            : this((output, state, _) => transformFunc(output, state),
                   dataFlowNodeSettings,
                   nextNodes)
        {

        }

        /// <summary>
        /// Adapts a context-free transform; the predicate goes unchanged to the full asynchronous
        /// constructor, which also validates it.
        /// </summary>
        public DataFlowTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
            : this((output, state, _) => transformFunc.Invoke(output, state),
                dataFlowNodeSettings,
                canAcceptInput,
                nextNodes)
        {
            if (canAcceptInput == null)
            {
                throw new ArgumentNullException("canAcceptInput");
            }
        }

        /// <summary>
        /// Chains through the constructor that wraps a context-free predicate, so the transform and
        /// the predicate are adapted in two separate steps.
        /// </summary>
        public DataFlowTransformNode(Func<TInput, TState, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
            : this((output, state, _) => transformFunc.Invoke(output, state),
                dataFlowNodeSettings,
                canAcceptInput,
                nextNodes)
        {
            if (canAcceptInput == null)
            {
                throw new ArgumentNullException("canAcceptInput");
            }
        }

        /// <summary>
        /// Uses the shared accept-all predicate from DataflowTools, so every input is accepted.
        /// </summary>
        public DataFlowTransformNode(Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings,
            params IDataFlowInputNode<TOutput>[] nextNodes)
            : this(transformFunc,
                dataFlowNodeSettings,
                DataflowTools.F<TInput>.AcceptAllFunc,
                nextNodes)
        {
        }

        /// <summary>
        /// Full asynchronous constructor; the base constructor receives the predicate and next
        /// nodes before these null checks run.
        /// </summary>
        public DataFlowTransformNode(Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
            : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
        {
            if (transformFunc == null)
            {
                throw new ArgumentNullException("transformFunc");
            }

            if (canAcceptInput == null)
            {
                throw new ArgumentNullException("canAcceptInput");
            }

            _transformFuncAsync = transformFunc;
            // Marks the node as asynchronous; ProcessItemAsync is the path that uses the stored
            // delegate.
            _isAsyncNode = true;
        }

        /// <summary>
        /// Wraps a context-free predicate in a lambda that ignores the context. That lambda is
        /// never null, so the full constructor's check cannot catch a null predicate and the check
        /// in this body does.
        /// </summary>
        public DataFlowTransformNode(Func<TInput, TState, IDataFlowContext, Task<TransformFuncResultPair<TState, TOutput>>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
            : this(transformFunc, dataFlowNodeSettings, (item, __) => canAcceptInput.Invoke(item), nextNodes)
        {
            if (canAcceptInput == null)
            {
                throw new ArgumentNullException("canAcceptInput");
            }
        }

        /// <summary>
        /// Full synchronous constructor; mirrors the asynchronous one but stores the delegate in
        /// _transformFunc and clears the async flag.
        /// </summary>
        public DataFlowTransformNode(Func<TInput, TState, IDataFlowContext, TransformFuncResultPair<TState, TOutput>> transformFunc,
            DataFlowNodeSettings dataFlowNodeSettings, Func<TInput, IDataFlowContext, bool> canAcceptInput,
            params IDataFlowInputNode<TOutput>[] nextNodes)
            : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
        {
            if (transformFunc == null)
            {
                throw new ArgumentNullException("transformFunc");
            }

            if (canAcceptInput == null)
            {
                throw new ArgumentNullException("canAcceptInput");
            }

            _transformFunc = transformFunc;
            _isAsyncNode = false;
        }

        protected override bool IsAsyncNode
        {
            get { return _isAsyncNode; }
        }

        /// <summary>
        /// Passes the item's input, its context and the state from the previous item to the async
        /// transform; ConfigureAwait(false) keeps the continuation off any captured synchronization
        /// context.
        /// </summary>
        protected override async Task<TransformFuncResultPair<TState, TOutput>> ProcessItemAsync(ValueDataFlowContextPair<TInput> item,
            TState lastState)
        {
            return await _transformFuncAsync.Invoke(item.Input, lastState, item.DataFlowContext).ConfigureAwait(false);
        }

        /// <summary>
        /// Synchronous counterpart: runs the transform inline with the same arguments and returns
        /// its result pair.
        /// </summary>
        protected override TransformFuncResultPair<TState, TOutput> ProcessItem(ValueDataFlowContextPair<TInput> item, TState lastState)
        {
            return _transformFunc.Invoke(item.Input, lastState, item.DataFlowContext);
        }
    }
}
