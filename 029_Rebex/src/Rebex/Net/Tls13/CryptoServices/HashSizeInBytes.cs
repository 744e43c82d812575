using System;

namespace Rebex.Net.Tls13.CryptoServices {

	/// <summary>
	/// Wraps a byte count so a hash length cannot be passed where another size is expected; the
	/// implicit conversion still yields a plain int.
	/// </summary>
	internal struct HashSizeInBytes : IEquatable<HashSizeInBytes> {

		/// <summary>
		/// Chaining to this() is needed before a struct auto-property can be assigned.
		/// </summary>
		public HashSizeInBytes(int value) : this() {
			this.Value = value;
		}

		public int Value { get; private set; }

		/// <summary>
		/// A default instance holds no size and is not valid.
		/// </summary>
		public bool IsValid {
			get { return this.Value > 0; }
		}

		/// <summary>
		/// Checks validity in DEBUG builds only.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public void ThrowIfNotValid() {
			if (!IsValid) {
				Rebex.Net.Tls13.Utils.Tls13Tools.ThrowObjectIsNotValid<HashSizeInBytes>();
			}
		}

		public static implicit operator int(HashSizeInBytes @this) {
			return @this.Value;
		}

		public bool Equals(HashSizeInBytes other) {
			return (this.Value == other.Value);
		}

		public override bool Equals(object obj) {
			if (obj == null) { return false; }
			return obj is HashSizeInBytes && this.Equals((HashSizeInBytes)obj);
		}

		/// <summary>
		/// Equal values give equal hashes, matching Equals.
		/// </summary>
		public override int GetHashCode() {
			return this.Value;
		}

	}

}
