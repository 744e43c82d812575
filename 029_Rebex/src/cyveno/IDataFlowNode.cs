/*
 * Describes a node in a linked flow: NextNodes lists its successors, Start, Complete and
 * SetFaulted drive it, and Completed is an awaitable task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace cyveno
{
    internal interface IDataFlowNode
    {
        #region Dependencies

        IEnumerable<IDataFlowNode> NextNodes { get; }
        string Name { get; set; }
        void Start();
        void Complete();
        void SetFaulted(System.Exception exception);
        Task Completed { get; }
        #endregion

    }
}
