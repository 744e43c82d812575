using System;

using eyispvqgvf;

namespace qbmws {
	/// <summary>
	/// Secret name.
	/// </summary>
	internal struct SecretName : IEquatable<SecretName> {

		private string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecretName"/> structure with the specified name.
        /// </summary>
		public SecretName(string name) : this () {

            // Both null and empty names are refused here, but default(SecretName) skips this
            // constructor and leaves the name null.
            if (string.IsNullOrEmpty(name)) {
                throw new ArgumentException(nameof(name));
            }

			this.name = name;
		}

        /// <summary>
        /// Gets a secret name.
        /// </summary>
		public string Name {
			get => name;
            private set => name = value;
		}

		#region IEquatable implementation

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
		public bool Equals(SecretName other) {
			// The comparison is ordinal and case-sensitive. It also handles a null name, so two
			// default instances are equal.
			return string.Equals(Name, other.Name);
		}

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
		public override bool Equals(object obj) {

            if (obj == null) {
                return false;
            }

            // Only a boxed SecretName can match. A plain string with the same text is not equal,
            // even though an implicit conversion to string exists.
            return obj is SecretName && Equals((SecretName) obj);
		}

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode() {
			// Hashes the same text that Equals compares, so equal names hash alike.
			return Name.GetHashCode();
		}

        /// <summary>
        /// Indicates whether the values of two specified <see cref="SecretName"/> objects are equal.
        /// </summary>
		public static bool operator ==(SecretName left, SecretName right) {
			return left.Equals(right);
		}

        /// <summary>
        /// Indicates whether the values of two specified <see cref="SecretName"/> objects are not equal.
        /// </summary>
		public static bool operator !=(SecretName left, SecretName right) {
			return !left.Equals(right);
		}

		#endregion

        /// <summary>
        /// Defines an implicit conversion of a <see cref="SecretName"/> to a <see cref="String" />.
        /// </summary>
        /// <param name="this">The <see cref="SecretName"/> instance.</param>
		public static implicit operator string(SecretName @this) {
			// Yields the bare name, without the label that ToString adds.
			return @this.Name;
		}

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
		public override string ToString() {
			return iazca.ccira("Name: {0}", Name);
		}
	}
}
