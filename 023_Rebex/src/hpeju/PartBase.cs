/*
 * Abstract base whose subclasses supply content, passing source and settings upward.
 */
namespace hpeju {
    internal abstract class PartBase : isagy {
        public abstract fvqnx GetContent();
        public PartBase(hnxsl source, cegqx settings) : base(source, settings) {
        }
    }
}
