/*
 * Gives element subclasses one constant kind: each overrides FixedKind, and GetKind returns that
 * value on every call.
 */
namespace Rebex.Mail.Internal
{
    internal abstract class FixedKindElement : ElementBase
    {
        public abstract ElementKind FixedKind { get; }

        public FixedKindElement(ElementContext context, ElementOptions options) : base(context, options)
        {
        }

        public override ElementKind GetKind()
        {
            return FixedKind;
        }
    }
}
