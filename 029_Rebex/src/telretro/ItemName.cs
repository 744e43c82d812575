/*
 * Wraps a non-empty name string as a value type that compares, hashes and converts to string by
 * that string alone.
 */
namespace telretro {
    internal struct ItemName : System.IEquatable<ItemName> {
        private string name;

        public ItemName(string name) {
            // A struct constructor must assign every field before it may call the property setter
            // below, so the whole value is zeroed first.
            this = default(ItemName);

            if (string.IsNullOrEmpty(name)) {
                throw new System.ArgumentException("name");
            }

            Name = name;
        }

        public string Name {
            get {
                return name;
            }
            private set {
                name = value;
            }
        }

        public bool Equals(ItemName other) {
            // Ordinal, case-sensitive comparison: "a" and "A" give unequal names.
            return string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            // Null or a boxed value of another type is never equal.
            return obj is ItemName && Equals((ItemName)obj);
        }

        public override int GetHashCode() {
            return Name.GetHashCode();
        }

        public static bool operator ==(ItemName left, ItemName right) {
            return left.Equals(right);
        }

        public static bool operator !=(ItemName left, ItemName right) {
            return !left.Equals(right);
        }

        /// <summary>
        /// Lets an ItemName pass wherever a string is expected.
        /// </summary>
        public static implicit operator string(ItemName @this) {
            return @this.Name;
        }

        public override string ToString() {
            return eiclo.imima("Name: {0}", (object)Name);
        }
    }
}
