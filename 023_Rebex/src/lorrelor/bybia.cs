/*
 * Abstract ysvqt subclass; each concrete subclass must implement wmtdq.
 */
namespace lorrelor
{
    internal abstract class bybia : ysvqt
    {
        public abstract ygobw wmtdq();
        /// <summary>
        /// Passes both arguments unchanged to the ysvqt constructor.
        /// </summary>
        public bybia(tqsjf context, rqles options)
            : base(context, options)
        {
        }
    }
}
