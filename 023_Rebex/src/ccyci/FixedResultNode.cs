/*
 * Lets subclasses supply a value through the abstract Result property, which the patdi override
 * returns unchanged.
 */
namespace ccyci {
    internal abstract class FixedResultNode : sweaa {
        public abstract mndmi Result {
            get;
        }

        public FixedResultNode(lhaar owner, rhajh context) : base(owner, context) {
        }

        public override mndmi patdi() {
            return Result;
        }
    }
}
