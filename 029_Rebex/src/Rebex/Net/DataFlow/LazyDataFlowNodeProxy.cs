/*
 * Stands in for a node that is built on demand: every interface member forwards to the node held
 * by a Lazy, so the first member touched, even a read of Name or Completed, triggers its creation.
 * getRealNode is the single access path and turns a null lazily produced node into an
 * InvalidOperationException rather than a NullReferenceException at the call site. Callers can
 * therefore connect to, name or await this proxy before the real node exists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net.DataFlow
{
    internal class LazyDataFlowNodeProxy<TInput, TOutput> : IDataFlowInputOutputNode<TInput, TOutput>
    {
        private const string REAL_NODE_IS_NULL_ERROR = "LazyDataFlowNodeProxy  - real node is null.";

        /// <summary>
        /// Resolved only through getRealNode; the constructor never reads Value, so creation stays
        /// deferred.
        /// </summary>
        private readonly Lazy<IDataFlowInputOutputNode<TInput, TOutput>> _lazyNode;

        public LazyDataFlowNodeProxy(Lazy<IDataFlowInputOutputNode<TInput, TOutput>> lazyNode)
        {
            if (lazyNode == null)
            {
                throw new ArgumentNullException("lazyNode");
            }

            _lazyNode = lazyNode;
        }

        #region Implementation of IDataFlowInputOutputNode<TInput,TOutput>

        public void ConnectToNode(IDataFlowInputNode<TOutput> connectNode)
        {
            getRealNode().ConnectToNode(connectNode);
        }

        #endregion

        #region Implementation of IDataFlowNode

        public void Start()
        {
            getRealNode().Start();
        }

        public void Complete()
        {
            getRealNode().Complete();
        }

        public void SetFaulted(Exception exception)
        {
            getRealNode().SetFaulted(exception);
        }

        #endregion

        #region Implementation of IDataFlowInputNode<TInput>

        public Task AcceptInputAsync(TInput input, IDataFlowContext dataFlowContext)
        {
            return getRealNode().AcceptInputAsync(input, dataFlowContext);
        }

        public void AcceptInput(TInput input, IDataFlowContext dataFlowContext)
        {
            getRealNode().AcceptInput(input, dataFlowContext);
        }

        public bool CanAcceptInput(TInput input, IDataFlowContext dataFlowContext)
        {
            return getRealNode().CanAcceptInput(input, dataFlowContext);
        }

        public IEnumerable<IDataFlowNode> NextNodes
        {
            get { return getRealNode().NextNodes; }
        }

        public string Name
        {
            get { return getRealNode().Name; }
            set { getRealNode().Name = value; }
        }

        #endregion

        public Task Completed
        {
            get { return getRealNode().Completed; }
        }

        /// <summary>
        /// Reads Lazy.Value on every call and rejects a null result each time, so a factory that
        /// returns null makes every member of the proxy throw.
        /// </summary>
        private IDataFlowInputOutputNode<TInput, TOutput> getRealNode()
        {
            var realNode = _lazyNode.Value;
            if (realNode == null)
            {
                throw new InvalidOperationException(REAL_NODE_IS_NULL_ERROR);
            }
            return realNode;
        }
    }
}
