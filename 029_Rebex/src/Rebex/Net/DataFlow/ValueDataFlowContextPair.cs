/*
 * Couples an input item with its data-flow context in a value type that DataFlowTransformNode
 * unpacks when processing.
 */
using System;

namespace Rebex.Net.DataFlow
{
    internal class ValueDataFlowContextPair
    {
        /// <summary>
        /// Takes the input first and the context second, swapping them into the constructor's
        /// order.
        /// </summary>
        public static ValueDataFlowContextPair<TInput> MakePair<TInput>(TInput input, IDataFlowContext dataFlowContext)
        {
            return new ValueDataFlowContextPair<TInput>(dataFlowContext, input);
        }
    }

    internal struct ValueDataFlowContextPair<TInput>
    {
        private readonly IDataFlowContext _dataFlowContext;
        private readonly TInput _input;
        /// <summary>
        /// True only when built by the constructor; default(ValueDataFlowContextPair&lt;T&gt;)
        /// leaves it false with both fields null, marking an empty pair.
        /// </summary>
        private readonly bool _isValid;

        public ValueDataFlowContextPair(IDataFlowContext dataFlowContext, TInput input)
        {
            if (dataFlowContext == null)
            {
                throw new ArgumentNullException("dataFlowContext");
            }
            
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            _dataFlowContext = dataFlowContext;
            _input = input;

            _isValid = true;
        }

        public bool IsValid
        {
            get { return _isValid; }
        }

        public IDataFlowContext DataFlowContext
        {
            get { return _dataFlowContext; }
        }

        public TInput Input
        {
            get { return _input; }
        }
    }
}
