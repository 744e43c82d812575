/*
 * Lets a subclass declare its kind once through the abstract Kind property, which GetKind returns
 * each time it is called.
 */
namespace fenronix
{
    abstract class FixedKindElement : KindedElement
    {
        public abstract dpgmb Kind
        {
            get;
        }

        public FixedKindElement(uadim p0, aiasc p1)
            : base(p0, p1)
        {
        }

        public override dpgmb GetKind()
        {
            return Kind;
        }
    }
}
