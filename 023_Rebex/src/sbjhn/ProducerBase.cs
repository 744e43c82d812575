/*
 * Abstract base requiring subclasses to implement a parameterless Produce returning wmlko; its
 * constructor passes context and options to clrev.
 */
namespace sbjhn
{
    internal abstract class ProducerBase : clrev
    {
        public abstract wmlko Produce();

        public ProducerBase(kpeli context, lpgye options)
        : base(context, options)
        {
        }
    }
}
