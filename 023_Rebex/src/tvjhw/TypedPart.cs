/*
 * An abstract base whose override of bisdo returns the PartType value that each concrete subclass
 * must supply.
 */
using iqtsa.knpiq.flrix;
using iqtsa.knpiq.hewae;
using tvjhw.knpiq;
using tvjhw.vaofr;

namespace tvjhw
{
    internal abstract class TypedPart : uqniw
    {
        /// <summary>
        /// bisdo reads this on each of its calls.
        /// </summary>
        public abstract qlscb PartType { get; }

        public TypedPart(slqqv owner, vrhkr settings)
            : base(owner, settings)
        {
        }

        public override qlscb bisdo()
        {
            return PartType;
        }
    }
}
