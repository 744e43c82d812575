using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Struct with the int as a typed value specifically for block size.
	/// </summary>
	internal struct aqdta : IEquatable<aqdta> {
		/// <inheritdoc />
		public aqdta(int value) : this() {
			// Any int is accepted; no range is checked, so zero or negative block sizes are
			// possible.
			this.szflk = value;
		}

		/// <summary>
		/// Implicit conversion from <see cref="aqdta"/> to the int.
		/// </summary>
		/// <param name="this"><see cref="aqdta"/> value to convert.</param>
		/// <returns>Int representation of the <paramref name="this"/>.</returns>
		public static implicit operator int(aqdta @this) {
			return @this.szflk;
		}

        /// <inheritdoc />
		public bool Equals(aqdta other) {
			// Two block sizes are equal when their integer values match.
			return this.szflk == other.szflk;
		}

		/// <inheritdoc />
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			return obj is aqdta && this.Equals((aqdta)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode() {
			// The hash is the stored value itself, consistent with Equals.
			return this.szflk;
		}

		/// <summary>
		/// Int representation of the <see cref="aqdta"/>.
		/// </summary>
		public int szflk {
			get;
			private set;
		}
	}
}
