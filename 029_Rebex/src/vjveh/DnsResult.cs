namespace vjveh {
    internal struct DnsResult : System.IEquatable<DnsResult> {
        string name;
        /// <summary>
        /// Initializes a new instance of the <see cref="DnsResult"/> structure.
        /// </summary>
        public DnsResult(string name) : this() {
            // default(DnsResult) skips this check, leaving Name null.
            if (string.IsNullOrEmpty(name)) {
                throw new System.ArgumentException(nameof(name));
            }

            this.Name = name;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name {
            get {
                return name;
            }
            private set {
                name = value;
            }
        }

        /// <inheritdoc />
        public bool Equals(DnsResult other) {
            // Ordinal, case-sensitive comparison; two default instances with null names compare
            // equal.
            return string.Equals(this.Name, other.Name);
        }

        /// <inheritdoc />
        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) return false;
            // Only a boxed DnsResult can match, so a plain string with the same text is unequal
            // despite the implicit conversion.
            return obj is DnsResult && Equals((DnsResult)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            return this.Name.GetHashCode();
        }

        /// <summary>
        /// Returns true if <paramref name="left"/> property is equal to <paramref name="right"/> property.
        /// </summary>
        public static bool operator ==(DnsResult left, DnsResult right) {
            return left.Equals(right);
        }

        /// <summary>
        /// Returns true if <paramref name="left"/> property is not equal to <paramref name="right"/> property.
        /// </summary>
        public static bool operator !=(DnsResult left, DnsResult right) {
            return !left.Equals(right);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="DnsResult"/> to <see cref="System.String"/>.
        /// </summary>
        public static implicit operator string(DnsResult @this) {
            return @this.Name;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        public override string ToString() {
            return ttpoq.vuaxr("Name: {0}", (object)this.Name);
        }
    }
}
