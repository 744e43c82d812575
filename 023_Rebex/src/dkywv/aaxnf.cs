/*
 * Abstract base class that answers jtfle with an abstract srtya property each subclass supplies.
 */
namespace dkywv
{
    internal abstract class aaxnf : siaik
    {
        public aaxnf(bsuaq source, ofmit context)
            : base(source, context)
        {
        }
        public abstract vvipr srtya { get; }
        /// <summary>
        /// Reads srtya on every call; this class caches nothing.
        /// </summary>
        public override vvipr jtfle()
        {
            return this.srtya;
        }
    }
}
