/*
 * Common node contract: name, downstream links, start, completion or fault signalling, and a
 * Completed task to await.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net.DataFlow
{
    internal interface IDataFlowNode
    {
        IEnumerable<IDataFlowNode> NextNodes { get; }

        string Name { get; set; }

        void Start();

        void Complete();

        void SetFaulted(Exception exception);

        Task Completed { get; }
    }
}
