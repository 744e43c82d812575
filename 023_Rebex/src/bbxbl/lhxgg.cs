/*
 * Abstract base whose kgpdl override returns the value each subclass supplies through zerbu.
 */
namespace bbxbl
{
    internal abstract class lhxgg : qzyas
    {
        public override ikagl kgpdl() => zerbu;

        public abstract ikagl zerbu { get; }

        /// <summary>
        /// Passes both arguments unchanged to the qzyas constructor.
        /// </summary>
        public lhxgg(uyole p0, qwmmb p1)
            : base(p0, p1)
        {
        }
    }
}
