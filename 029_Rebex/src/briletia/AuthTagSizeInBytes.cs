using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Struct with the int as a typed value specifically for tag size.
	/// </summary>
	internal struct AuthTagSizeInBytes : IEquatable<AuthTagSizeInBytes> {
	    /// <inheritdoc />
		public AuthTagSizeInBytes(int value) : this() {
			// Any int is accepted, including zero and negative values; no range is enforced.
			this.Value = value;
		}

		/// <summary>
		/// Implicit conversion from <see cref="AuthTagSizeInBytes"/> to the int.
		/// </summary>
		/// <param name="this"><see cref="AuthTagSizeInBytes"/> value to convert.</param>
		/// <returns>Int representation of the <paramref name="this"/>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static implicit operator int(AuthTagSizeInBytes @this) {
			return @this.Value;
		}

        /// <inheritdoc />
		public bool Equals(AuthTagSizeInBytes other) {
			// Two sizes are equal when their integer values match.
			return this.Value == other.Value;
		}

		/// <inheritdoc />
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			return obj is AuthTagSizeInBytes && this.Equals((AuthTagSizeInBytes)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode() {
			// The hash is the value itself, so equal sizes always hash alike.
			return this.Value;
		}

		/// <summary>
		/// Int representation of the <see cref="AuthTagSizeInBytes"/>.
		/// </summary>
		public int Value {
			get;
			private set;
		}
	}
}
