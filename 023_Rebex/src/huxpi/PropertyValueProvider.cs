/*
 * Adapts ValueProvider so subclasses supply the result as the abstract Value property, which
 * GetValue reads on every call.
 */
namespace huxpi
{
    internal abstract class PropertyValueProvider : ValueProvider
    {
        public PropertyValueProvider(hicww owner, muwel source) : base(owner, source)
        {
        }

        public abstract xidhm Value
        {
            get;
        }

        public override xidhm GetValue()
        {
            return Value;
        }
    }
}
