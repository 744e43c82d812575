/*
 * Wraps a non-empty header name in a value type whose equality, hashing and string conversion all
 * use the wrapped string, so names can act as keys and pass where a string is expected.
 */
namespace ccwsx {
    internal struct HeaderName : System.IEquatable<HeaderName> {
        private string name;
        public HeaderName(string name) {
            // Clearing the struct first lets the constructor call the Value setter, because all
            // fields must be assigned before a struct member can be used.
            this = default(HeaderName);
            if (string.IsNullOrEmpty(name)) {
                // Rejects both null and "", so only default(HeaderName) can hold a null Value.
                throw new System.ArgumentException("name");
            }
            Value = name;
        }
        public string Value {
            get {
                return name;
            }
            private set {
                name = value;
            }
        }
        public bool Equals(HeaderName other) {
            // Ordinal and case-sensitive, so "Host" differs from "host"; two default instances
            // compare equal.
            return string.Equals(Value, other.Value);
        }
        public override bool Equals(object obj) {
            if (object.ReferenceEquals((object)null, obj)) {
                return false;
            }
            return obj is HeaderName && Equals((HeaderName)obj);
        }
        public override int GetHashCode() {
            // A default instance hashes to 0 instead of throwing on its null Value.
            return Value == null ? 0 : ((object)Value).GetHashCode();
        }
        public static bool operator ==(HeaderName left, HeaderName right) {
            return left.Equals(right);
        }
        public static bool operator !=(HeaderName left, HeaderName right) {
            return !left.Equals(right);
        }
        public static implicit operator string(HeaderName @this) {
            return @this.Value;
        }
        public override string ToString() {
            return npodq.mwfzd("Name: {0}", (object)Value);
        }
    }
}
