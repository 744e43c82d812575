/*
 * Extends sxkjf with an abstract GetKind and passes owner and context unchanged to the base
 * constructor.
 */
namespace jnqqw
{
    internal abstract class KindedNode : sxkjf
    {
        public abstract kkekh GetKind();

        public KindedNode(uemun owner, ptjpr context) : base(owner, context)
        {
        }
    }
}
