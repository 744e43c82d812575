/*
 * Abstract mxcvk subclass that requires each concrete subclass to supply an lvwxa through lxbzn.
 */
namespace tleog {
    internal abstract class serdu : mxcvk {
        /// <summary>
        /// Adds no state of its own and passes owner and state straight to mxcvk.
        /// </summary>
        public serdu(ngmiy owner, dfckk state) 
            : base(owner, state) {
        }

        public abstract lvwxa lxbzn();
    }
}
