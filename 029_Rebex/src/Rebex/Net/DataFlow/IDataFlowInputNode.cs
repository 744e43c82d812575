/*
 * Contract for a node receiving TInput items with context, synchronously or asynchronously, plus
 * an acceptance check.
 */
using System.Threading.Tasks;

namespace Rebex.Net.DataFlow
{
    internal interface IDataFlowInputNode<in TInput> : IDataFlowNode
    {
        Task AcceptInputAsync(TInput input, IDataFlowContext dataFlowContext);

        void AcceptInput(TInput input, IDataFlowContext dataFlowContext);

        bool CanAcceptInput(TInput input, IDataFlowContext dataFlowContext);
    }
}
