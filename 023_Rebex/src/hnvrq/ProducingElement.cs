/*
 * Abstract base class that requires subclasses to implement Produce and passes its constructor
 * arguments unchanged to the base class.
 */
namespace hnvrq
{
    internal abstract class ProducingElement : lydbn
    {
        public abstract zsaqv Produce();

        public ProducingElement(lkxwj context, zwrwn options)
            : base(context, options)
        {
        }
    }
}
