/*
 * Wraps a caupw value in an object that compares by value, and offers three shared instances,
 * First, Second and Third, for caupw.jbqeb, caupw.gheyi and caupw.eommw.
 */
namespace przdo {
    public class NodeKind : System.IEquatable<NodeKind> {
        private caupw kind;
        public static readonly NodeKind First = new NodeKind(caupw.jbqeb);
        public static readonly NodeKind Second = new NodeKind(caupw.gheyi);
        public static readonly NodeKind Third = new NodeKind(caupw.eommw);
        public NodeKind( caupw value) {
            Kind = value;
        }
        public caupw Kind {
            get { return kind; }
            private set { kind = value; }
        }
        public bool Equals(NodeKind other) {
            return other != null && ((object) this == (object) other || Kind == other.Kind);
        }
        /// <summary>
        /// Runtime types must match exactly, so a subclass instance never equals a NodeKind holding
        /// the same value; new NodeKind(caupw.jbqeb) still equals First although it is a different
        /// object.
        /// </summary>
        public override bool Equals(object obj) {
            return obj != null && ((object) this == obj || obj.GetType() == GetType() && Equals((NodeKind) obj));
        }
        public override int GetHashCode() {
            return (int) Kind;
        }
        public static bool operator ==(NodeKind left, NodeKind right) {
            return object.Equals(left, right);
        }
        public static bool operator !=(NodeKind left, NodeKind right) {
            return !object.Equals(left, right);
        }
        public override string ToString() {
            return roihn.ihwnc(bg.ck(46938), Kind);
        }
    }
}
