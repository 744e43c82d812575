/*
 * Wraps a node whose output type is Unit in a DataFlowActorNodeDecorator, together with completion
 * and fault callbacks and an OnOffSwitch.
 */
using System;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;
using Rebex.AsyncHelpers;
using Rebex.Tasks;
using Rebex.Utils.Functional;

namespace Rebex.Net.DataFlow
{
    internal static class DataFlowNodeExtensions
    {
        /// <summary>
        /// The parameter name originalMode stays as it is; all four arguments go to the decorator
        /// unchanged and in the same order.
        /// </summary>
        public static DataFlowActorNodeDecorator<TInput> AsActorNode<TInput>(
            this IDataFlowInputOutputNode<TInput, Unit> originalMode,
            Func<Task> completeAction, Func<Exception, Task> faultedAction,
            OnOffSwitch surrogateActionsSwitch)
        {
            return new DataFlowActorNodeDecorator<TInput>(originalMode, completeAction,
                                                          faultedAction, surrogateActionsSwitch);
        }
    }
}
