/*
 * Subclasses supply a fixed Kind, which the olttj override returns; constructor arguments pass
 * straight to zcfsi.
 */
namespace zvilp
{
    abstract class FixedKindNode : zcfsi
    {
        public abstract pzygp Kind { get; }

        public FixedKindNode(cizyu n, fvyxe d) : base(n, d)
        {
        }

        public override pzygp olttj()
        {
            return Kind;
        }
    }
}
