/*
 * Subclasses supply a fixed Kind, which the overridden lxbzn simply returns.
 */
namespace tleog
{
	internal abstract class FixedKindItem : serdu
    {
        public abstract lvwxa Kind { get; }

        public FixedKindItem(ngmiy owner, dfckk options) : base(owner, options) { }

        public override lvwxa lxbzn()
        {
            return Kind;
        }
    }
}
