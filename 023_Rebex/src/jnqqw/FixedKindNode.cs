/*
 * Subclasses declare a fixed kkekh through the abstract Kind property, and GetKind returns it
 * unchanged.
 */
namespace jnqqw
{
    internal abstract class FixedKindNode : KindedNode
    {
        public abstract kkekh Kind { get; }

        public FixedKindNode(uemun owner, ptjpr context) : base(owner, context)
        {
        }

        public override kkekh GetKind()
        {
            return this.Kind;
        }
    }
}
