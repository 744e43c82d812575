/*
 * Input node that can also link downstream nodes taking its TOutput items.
 */
namespace Rebex.Net.DataFlow
{
    internal interface IDataFlowInputOutputNode<in TInput, out TOutput> : IDataFlowInputNode<TInput>, IDataFlowNode
    {
        void ConnectToNode(IDataFlowInputNode<TOutput> connectNode);
    }
}
