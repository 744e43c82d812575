/*
 * Abstract base whose jycwn override returns the Value a subclass supplies; constructor arguments
 * pass unchanged to bgojz.
 */
using my;
using b2;
using hf;

namespace norleno
{
    internal abstract class ValueBase : bgojz
    {
        public abstract mnffp Value
        {
            get;
        }

        public ValueBase(hxuer source, bbstr state)
            : base(source, state)
        {
        }

        /// <summary>
        /// Reads the Value getter afresh on each call, with no caching.
        /// </summary>
        public override mnffp jycwn()
        {
            return Value;
        }
    }
}
