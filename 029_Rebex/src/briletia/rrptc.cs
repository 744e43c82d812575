using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Represent authentication tag of an encrypted messages.
	/// </summary>
	/// <remarks>Initializes a new instance of the <see cref="rrptc"/> struct, used to decorate <see cref="ekhih{T}"/> and <see cref="AuthTagSizeInBytes"/> as an authentication tag.</remarks>
	/// <param name="value">Array of bytes representing the authentication tag.</param>
	/// <param name="size">Size of the authentication tag in bytes.</param>
	/// <exception cref="ArgumentException">Encapsulated data do not have an expected length.</exception>
	internal readonly struct rrptc : IEquatable<rrptc> {
		public rrptc(ekhih<byte> value, AuthTagSizeInBytes size) {
			// The byte length must equal the size; for example, 16 bytes with a size of 16 pass,
			// while 12 bytes with a size of 16 throw.
			if (value.phksg != size) {
				throw new ArgumentException("Invalid argument");
			}

			// The bytes are stored through idefk rather than kept as the argument.
			this.ceolx = value.idefk();
			this.cywsj = size;
			this.cbwkb = true;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="rrptc"/> struct with the size taken from the value.
		/// </summary>
		/// <param name="value">Array of bytes representing the authentication tag.</param>
		public rrptc(ekhih<byte> value) : this(value, new AuthTagSizeInBytes(value.phksg)) {
		}

		/// <summary>
		/// Get if the authentication tag value is valid.
		/// </summary>
		[field: bsvfq]
		public bool cbwkb { get; }

		/// <summary>
		/// For serialization purpose only.
		/// </summary>
		[field: bsvfq]
		public ekhih<byte> ceolx { get; }

		/// <summary>
		/// Size of the authentication tag in bytes.
		/// </summary>
		[field: bsvfq]
		public AuthTagSizeInBytes cywsj { get; }

		/// <summary>
		/// Implicit conversion to any type of <see cref="ekhih{T}"/>.
		/// </summary>
		/// <remarks>Use <see cref="rrptc"/> instead of <see cref="ekhih{T}"/> to logically differ authentication tag from normal bytes or additional authentication data.</remarks>
		/// <param name="authTag">Instance of <see cref="rrptc"/> to convert.</param>
		/// <returns><see cref="ekhih{T}"/> of authentication tag under <see cref="rrptc"/> struct.</returns>
		public static implicit operator ekhih<byte>(rrptc authTag) {
			return authTag.ceolx;
		}

		/// <summary>
		/// Evaluates the equality of two instances of the <see cref="rrptc"/>.
		/// </summary>
		/// <param name="other">Instance of <see cref="rrptc"/> to check equality.</param>
		/// <returns>False if the equality cannot be evaluated ot the instances are not equal, else true.</returns>
		public bool Equals(rrptc other) {
			// Two tags are equal only when both their bytes and their sizes match.
			return this.ceolx.Equals(other.ceolx) && this.cywsj.Equals(other.cywsj);
		}

		/// <summary>
		/// Breaks in debug builds when the value is not valid.
		/// </summary>
		[SuppressMessage("ReSharper", "MethodHasAsyncOverload")]
		[System.Diagnostics.Conditional("DEBUG")]
		public void ifibm() {
			if (!this.cbwkb) {
				// Only in DEBUG builds: a default instance, never constructed, trips this check.
				seqox.dhlxi<rrptc>();
			}
		}

		/// <inheritdoc />
		public override bool Equals(
				object obj) {
			if (obj == null) {
				return false;
			}

			return obj is rrptc && this.Equals((rrptc)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode() {
			// ReSharper disable NonReadonlyMemberInGetHashCode
			return (this.ceolx.GetHashCode() * 397) ^ this.cywsj.GetHashCode();
			// ReSharper restore NonReadonlyMemberInGetHashCode
		}
	}
}
