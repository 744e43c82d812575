/*
 * Abstract mwumt subtype whose concrete subclasses must implement ghsqj to produce a cvths.
 */
#nullable enable

namespace hizyc
{
    abstract class belzc : mwumt
    {
        /// <summary>
        /// Passes both arguments unchanged to the mwumt constructor.
        /// </summary>
        public belzc(ultxa source, zdrem context)
            : base(source, context)
        {
        }

        public abstract cvths ghsqj();
    }
}
