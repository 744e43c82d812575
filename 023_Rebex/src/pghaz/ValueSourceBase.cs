/*
 * Abstract base that answers nztmh with whatever Value each subclass supplies.
 */
namespace pghaz {
    internal abstract class ValueSourceBase : pbadr {
        public abstract nmasb Value { get; }

        public ValueSourceBase(eigfc owner, wwhbz data) : base(owner, data) {
        }
        /// <summary>
        /// Delegates to Value, so subclasses implement only the property.
        /// </summary>
        public override nmasb nztmh() {
            return Value;
        }
    }
}
