/*
 * Abstract base passing source and options unchanged to elrdt.
 */
namespace kpnfc {
    internal abstract class ResultProducerBase : elrdt {
        public ResultProducerBase(kioyu source, pwnxq options) : base(source, options) {
        }

        /// <summary>
        /// Subclasses decide how the ltteb result is built.
        /// </summary>
        public abstract ltteb CreateResult();
    }
}
