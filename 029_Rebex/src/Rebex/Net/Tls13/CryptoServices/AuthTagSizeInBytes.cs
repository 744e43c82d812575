/*
 * Wraps an int byte count in its own type; it converts implicitly to int, and equality and hashing
 * compare only Value.
 */
using System;

namespace Rebex.Net.Tls13.CryptoServices {

	internal struct AuthTagSizeInBytes : IEquatable<AuthTagSizeInBytes> {

		/// <summary>
		/// Chaining to this() zero-initializes the struct so that the auto-property can be
		/// assigned.
		/// </summary>
		public AuthTagSizeInBytes(int value) : this() {
			this.Value = value;
		}

		public int Value { get; private set; }

		public static implicit operator int(AuthTagSizeInBytes @this) {
			return @this.Value;
		}

		public bool Equals(AuthTagSizeInBytes other) {
			return (this.Value == other.Value);
		}

		public override bool Equals(object obj) {
			if (obj == null) { return false; }
			return obj is AuthTagSizeInBytes && this.Equals((AuthTagSizeInBytes)obj);
		}

		public override int GetHashCode() {
			return this.Value;
		}

	}

}
