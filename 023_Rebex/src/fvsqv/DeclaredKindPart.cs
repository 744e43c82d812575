/*
 * Abstract base whose wmvdf override returns the kind each subclass supplies through DeclaredKind.
 */
namespace fvsqv
{
    abstract class DeclaredKindPart : ulfzi
    {
        public abstract oezow DeclaredKind { get; }
        public DeclaredKindPart(rddum owner, rvbxb context) : base(owner, context) { }
        public override oezow wmvdf() => DeclaredKind;
    }
}
