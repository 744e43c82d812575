using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Struct with the int as a typed value specifically for tag size.
	/// </summary>
	internal struct vlbrd : IEquatable<vlbrd> {
	    /// <inheritdoc />
		public vlbrd(int value) : this() {
			// Any int is accepted, including zero and negative values; no range is enforced.
			this.cefus = value;
		}

		/// <summary>
		/// Implicit conversion from <see cref="vlbrd"/> to the int.
		/// </summary>
		/// <param name="this"><see cref="vlbrd"/> value to convert.</param>
		/// <returns>Int representation of the <paramref name="this"/>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static implicit operator int(vlbrd @this) {
			return @this.cefus;
		}

        /// <inheritdoc />
		public bool Equals(vlbrd other) {
			// Two sizes are equal when their integer values match.
			return this.cefus == other.cefus;
		}

		/// <inheritdoc />
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			return obj is vlbrd && this.Equals((vlbrd)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode() {
			// The hash is the value itself, so equal sizes always hash alike.
			return this.cefus;
		}

		/// <summary>
		/// Int representation of the <see cref="vlbrd"/>.
		/// </summary>
		public int cefus {
			get;
			private set;
		}
	}
}
