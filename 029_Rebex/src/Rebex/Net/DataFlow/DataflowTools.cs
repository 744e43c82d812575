/*
 * Holds one cached accept-all predicate per item type, returning true for any input and context.
 */
using System;

namespace Rebex.Net.DataFlow
{
    internal static class DataflowTools
    {
        public static class F<TItem>
        {
            public static readonly Func<TItem, IDataFlowContext, bool> AcceptAllFunc = (_, __) => true;
        }
    }
}
