/*
 * Abstract element base whose fwlbf result is the ElementType each subclass supplies.
 */
namespace fkyyy {
    internal abstract class TypedElement : ftmlg {
        public abstract hfaxx ElementType {
            get;
        }

        public TypedElement(slktt parent, reczp context) : base(parent, context) {
        }
        /// <summary>
        /// Subclasses set the result by overriding ElementType, not this method.
        /// </summary>
        public override hfaxx fwlbf() {
            return ElementType;
        }
    }
}
