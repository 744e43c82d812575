/*
 * Requires every derived element to report its kind through GetKind.
 */
namespace fenronix
{
    abstract class KindedElement : gyhdr
    {
        public abstract dpgmb GetKind();

        public KindedElement(uadim p0, aiasc p1)
            : base(p0, p1)
        {
        }
    }
}
