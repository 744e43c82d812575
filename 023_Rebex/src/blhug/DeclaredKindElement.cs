/*
 * Abstract element base where each subclass supplies the kind that wkwfh reports.
 */
namespace blhug
{
    internal abstract class DeclaredKindElement : lxzpv
    {
        public abstract covyk DeclaredKind { get; }

        public DeclaredKindElement(oloph owner, zlpbv settings)
            : base(owner, settings)
        {
        }

        /// <summary>
        /// Passes the subclass's DeclaredKind through unchanged.
        /// </summary>
        public override covyk wkwfh() => DeclaredKind;
    }
}
