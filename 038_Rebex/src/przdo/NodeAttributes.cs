/*
 * Wraps a FileAttributes value in an object that cannot change after construction and compares by
 * value, so two instances with the same flags are equal and hash alike.
 */
using System.IO;

namespace przdo {
    public class NodeAttributes : System.IEquatable<NodeAttributes> {
        private System.IO.FileAttributes attributes;
        public NodeAttributes( System.IO.FileAttributes value) {
            Attributes = value;
        }
        public System.IO.FileAttributes Attributes {
            get { return attributes; }
            private set { attributes = value; }
        }
        /// <summary>
        /// Tests only the ReadOnly bit: ReadOnly | Hidden gives true, and Hidden alone gives false.
        /// </summary>
        public bool IsReadOnly {
            get { return (Attributes & System.IO.FileAttributes.ReadOnly) != 0; }
        }
        public bool Equals(NodeAttributes other) {
            return other != null && ((object) this == (object) other || Attributes == other.Attributes);
        }
        /// <summary>
        /// The exact runtime types must match, so a subclass instance never equals a base instance
        /// even when the flags are the same.
        /// </summary>
        public override bool Equals(object obj) {
            return obj != null && ((object) this == obj || obj.GetType() == GetType() && Equals((NodeAttributes) obj));
        }
        public override int GetHashCode() {
            return (int) Attributes;
        }
        /// <summary>
        /// object.Equals handles null, so two null operands are equal and a single null operand is
        /// not.
        /// </summary>
        public static bool operator ==(NodeAttributes left, NodeAttributes right) {
            return object.Equals(left, right);
        }
        public static bool operator !=(NodeAttributes left, NodeAttributes right) {
            return !object.Equals(left, right);
        }
        public override string ToString() {
            return roihn.ihwnc(bg.ck(46717), Attributes);
        }
    }
}
