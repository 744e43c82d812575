/*
 * Gives a block size in bytes its own type so it is not mixed up with other int sizes, while still
 * converting implicitly to int.
 */
using System;

namespace Rebex.Net.Tls13.CryptoServices {

	internal struct BlockSizeInBytes : IEquatable<BlockSizeInBytes> {

		public BlockSizeInBytes(int value) : this() {
			this.Value = value;
		}

		public int Value { get; private set; }

		public static implicit operator int(BlockSizeInBytes @this) {
			return @this.Value;
		}

		public bool Equals(BlockSizeInBytes other) {
			return (this.Value == other.Value);
		}

		/// <summary>
		/// Null, or a boxed value of any other type, yields false; the unboxing cast runs only
		/// after the type check.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj == null) { return false; }
			return obj is BlockSizeInBytes && this.Equals((BlockSizeInBytes)obj);
		}

		public override int GetHashCode() {
			return this.Value;
		}

	}

}
