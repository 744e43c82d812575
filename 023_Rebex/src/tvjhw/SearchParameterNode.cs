/*
 * Abstract base node whose subclasses must implement GetValue; its constructor only passes context
 * and options to the base type.
 */
using Rebex.Mail.Search;

namespace tvjhw
{
    internal abstract class SearchParameterNode : duvby
    {
        public abstract qlscb GetValue();
        public SearchParameterNode(slqqv context, vrhkr options) : base(context, options)
        {
        }
    }
}
