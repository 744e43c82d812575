/*
 * Subclasses supply their awqyl value through the abstract Kind property, and the ojvcf override
 * returns it.
 */
namespace hbhcc
{
    internal abstract class KindedElementBase : livay
    {
        public abstract awqyl Kind { get; }

        public KindedElementBase(ffomy owner, yihba context)
           : base(owner, context)
        {
        }

        public override awqyl ojvcf()
        {
            return this.Kind;
        }
    }
}
