/*
 * Abstract value node that answers GetValue by reading a Value property each subclass supplies.
 */
namespace iivul {
    internal abstract class StoredValueNode : ValueNode {
        public abstract djmkj Value { get; }

        public StoredValueNode(dchgy p0, axlih p1)
            : base(p0, p1) {
        }

        public override djmkj GetValue() {
            return Value;
        }
    }
}
