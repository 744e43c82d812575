/*
 * Abstract vnymv subtype passing both constructor arguments to its base; subclasses implement
 * hrzhn.
 */
namespace kpocv
{
    internal abstract class nbtkv : vnymv
    {
        public nbtkv(rpoyx p0, jhbrn p1) : base(p0, p1)
        {
        }
        abstract public jhdgb hrzhn();
    }
}
