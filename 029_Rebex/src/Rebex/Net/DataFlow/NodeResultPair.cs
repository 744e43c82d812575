/*
 * Pairs a data-flow node with an arbitrary result object and renders that result as text.
 * ResultString goes through a delegate built from createResultStringInner and passed through
 * FuncUtils.Memoize in the constructor; the inner method formats null, scalar and sequence results
 * differently.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using Rebex.Utils.Functional;

namespace Rebex.Net.DataFlow
{
    internal class NodeResultPair
    {
        private const string NULL_RESULT = "<null>";
        private const string EMPTY_ENUMERABLE = "<empty IEnumerable>";

        private readonly Func<string> _createResultStringFunc;

        public NodeResultPair(IDataFlowNode node, object result)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            Node = node;
            Result = result;

            // Assigned first so the method group becomes a Func<string> that Memoize can take.
            _createResultStringFunc = createResultStringInner;
            _createResultStringFunc = FuncUtils.Memoize(_createResultStringFunc);
        }

        public IDataFlowNode Node { get; private set; }

        public object Result { get; private set; }

        public string ResultString
        {
            get
            {
                return _createResultStringFunc();
            }
        }

        private string createResultStringInner()
        {
            if (Result == null)
            {
                return NULL_RESULT;
            }

            // Strings implement IEnumerable over their characters, so the exact-type check keeps
            // them on the ToString path instead of listing each char.
            var enumerable = Result as IEnumerable;
            if (enumerable != null && enumerable.GetType() != typeof(string))
            {
                return createResultForEnumerable(enumerable);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Materializes the sequence once, then: no items gives the empty marker, one item gives
        /// that item's text, and more give indexed entries, e.g. {3, 7} becomes "Result 0: 3;Result
        /// 1: 7;".
        /// </summary>
        private static string createResultForEnumerable(IEnumerable enumerableResult)
        {
            var arr = enumerableResult.Cast<object>().ToArray();
            if (!arr.Any())
            {
                return EMPTY_ENUMERABLE;
            }

            if (arr.Length == 1)
            {
                return arr[0].ToString();
            }

            var valueIndex = 0;

            return arr.Aggregate(new StringBuilder(), 
                (builder, value) => builder.AppendFormat(CultureInfo.InvariantCulture, "Result {0}: {1};", valueIndex++, value))
                    .ToString();
        }
    }
}
