/*
 * Gives message elements whose kind is constant one property, FixedKind, which GetKind returns
 * directly.
 */
namespace Rebex.Mail.Internal
{
    internal abstract class FixedKindElement : MessageElement
    {
        public abstract ElementKind FixedKind { get; }

        public FixedKindElement(ElementReader reader, ElementSettings settings) : base(reader, settings)
        {
        }

        /// <summary>
        /// Every instance of a subclass reports its FixedKind.
        /// </summary>
        public override ElementKind GetKind()
        {
            return this.FixedKind;
        }
    }
}
