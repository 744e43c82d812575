using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Struct with the int as a typed value specifically for block size.
	/// </summary>
	internal struct BlockSizeInBytes : IEquatable<BlockSizeInBytes> {
		/// <inheritdoc />
		public BlockSizeInBytes(int value) : this() {
			// Any int is accepted; no range is checked, so zero or negative block sizes are
			// possible.
			this.Value = value;
		}

		/// <summary>
		/// Implicit conversion from <see cref="BlockSizeInBytes"/> to the int.
		/// </summary>
		/// <param name="this"><see cref="BlockSizeInBytes"/> value to convert.</param>
		/// <returns>Int representation of the <paramref name="this"/>.</returns>
		public static implicit operator int(BlockSizeInBytes @this) {
			return @this.Value;
		}

        /// <inheritdoc />
		public bool Equals(BlockSizeInBytes other) {
			// Two block sizes are equal when their integer values match.
			return this.Value == other.Value;
		}

		/// <inheritdoc />
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}

			return obj is BlockSizeInBytes && this.Equals((BlockSizeInBytes)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode() {
			// The hash is the stored value itself, consistent with Equals.
			return this.Value;
		}

		/// <summary>
		/// Int representation of the <see cref="BlockSizeInBytes"/>.
		/// </summary>
		public int Value {
			get;
			private set;
		}
	}
}
