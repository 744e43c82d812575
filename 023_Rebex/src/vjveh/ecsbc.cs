/*
 * Abstract jwfpf subclass that requires each concrete subclass to supply an ipqng.
 */
namespace vjveh
{
    internal abstract class ecsbc : jwfpf
    {
        /// <summary>
        /// Adds no state, so all setup happens in the jwfpf constructor.
        /// </summary>
        public ecsbc(mybtz owner, bbzco settings) : base(owner, settings)
        {
        }

        public abstract ipqng tpzhp();
    }
}
