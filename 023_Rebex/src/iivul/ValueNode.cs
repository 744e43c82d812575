/*
 * Abstract node base declaring GetValue, whose constructor passes both arguments unchanged to
 * ubrmw.
 */
namespace iivul {
    internal abstract class ValueNode : ubrmw {
        public abstract djmkj GetValue();

        public ValueNode(dchgy p0, axlih p1)
            : base(p0, p1) {
        }
    }
}
