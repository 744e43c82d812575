/*
 * Abstract base whose ixvbb override returns whatever value subclasses supply through qhnli.
 */
namespace kdvxj {
    internal abstract class mdqmr : fyoeg {
        public abstract mbjad qhnli { get; }

        public mdqmr(tscir source, bgsnk options) : base(source, options) {
        }

        /// <summary>
        /// Reads qhnli again on every call rather than storing the value.
        /// </summary>
        public override mbjad ixvbb() {
            return qhnli;
        }
    }
}
