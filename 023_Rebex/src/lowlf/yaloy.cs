/*
 * Abstract miztr subclass; derived types implement innhy, and construction forwards owner and
 * context to the base.
 */
namespace lowlf
{
    abstract class yaloy : miztr
    {
        // Methods
        public abstract midrp innhy();

        // Constructors
        public yaloy(dzkmn owner, ctoqe context) : base(owner, context)
        {
        }

    }
}
