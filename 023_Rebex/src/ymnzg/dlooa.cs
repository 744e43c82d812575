/*
 * Abstract mlney subclass whose nbypf override returns the value each concrete subclass supplies
 * through wyeka.
 */
using powgb;

namespace ymnzg
{
    internal abstract class dlooa : mlney
    {
        public override vazjg nbypf()
        {
            return wyeka;
        }

        public abstract vazjg wyeka
        {
            get;
        }

        /// <summary>
        /// Passes model and formatting unchanged to the mlney constructor.
        /// </summary>
        public dlooa(lrody model, gogst formatting)
            : base(model, formatting)
        {
        }
    }
}
