/*
 * Abstract base that requires subclasses to produce an xidhm through GetValue.
 */
namespace huxpi
{
    internal abstract class ValueProvider : offho
    {
        public ValueProvider(hicww owner, muwel source) : base(owner, source)
        {
        }

        public abstract xidhm GetValue();
    }
}
