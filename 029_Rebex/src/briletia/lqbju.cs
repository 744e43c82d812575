using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Structure with the <see cref="ekhih{T}"/> as a typed value specifically for additional authenticated data.
	/// </summary>
	/// <remarks>Initializes a new instance of the <see cref="lqbju"/> struct, used to decorate <see cref="ekhih{T}"/> as an additional authenticated data of specific length.</remarks>
	/// <param name="value">Value of additional authenticated data.</param>
	/// <exception cref="ArgumentException">Encapsulated data do not have an expected length of 5 bytes.</exception>
	internal readonly struct lqbju : IEquatable<lqbju> {
		public lqbju(ekhih<byte> value) {
			// Additional authenticated data must be exactly 5 bytes long; any other length is
			// rejected at construction.
			if (value.phksg != 5) {
				throw new ArgumentException("Invalid argument");
			}

			this.eqhmr = value;
			// A default instance has this flag false, which the debug check below detects.
			this.xdwab = true;
		}

		/// <summary>
		/// Get if the AAD value is valid.
		/// </summary>
		[field: bsvfq]
		public bool xdwab { get; }

		/// <summary>
		/// Get value of the additional authenticated data.
		/// </summary>
		[field: bsvfq]
		public ekhih<byte> eqhmr { get; }

		/// <summary>
		/// Implicit conversion to any type of <see cref="ekhih{T}"/>.
		/// </summary>
		/// <remarks>Use <see cref="lqbju"/> instead of <see cref="ekhih{T}"/> to logically differ additional authentication data from normal bytes.</remarks>
		/// <param name="aeadAdditionalData">Instance of <see cref="lqbju"/> to convert.</param>
		/// <returns><see cref="ekhih{T}"/> of additional authenticated data under <see cref="lqbju"/> struct.</returns>
		public static implicit operator ekhih<byte>(lqbju aeadAdditionalData) {
			return aeadAdditionalData.eqhmr;
		}

		/// <summary>
		/// Evaluates the equality of two instances of the <see cref="lqbju"/>.
		/// </summary>
		/// <param name="other">Instance of <see cref="lqbju"/> to check equality.</param>
		/// <returns>False if the equality cannot be evaluated ot the instances are not equal, else true.</returns>
		public bool Equals(lqbju other) {
			// Equality rests only on the wrapped bytes; the validity flag is not compared.
			return this.eqhmr.Equals(other.eqhmr);
		}

		/// <summary>
		/// Breaks in debug builds when the value is not valid.
		/// </summary>
		[SuppressMessage("ReSharper", "MethodHasAsyncOverload")]
		[System.Diagnostics.Conditional("DEBUG")]
		public void hisgi() {
			if (!this.xdwab) {
				// This check exists only in DEBUG builds, because of the Conditional attribute; in
				// release builds calls to it are removed.
				seqox.dhlxi<lqbju>();
			}
		}

		/// <inheritdoc />
		public override bool Equals(
				object obj) {
			if (obj == null) {
				return false;
			}

			return obj is lqbju && this.Equals((lqbju)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode() {
			// ReSharper disable NonReadonlyMemberInGetHashCode
			return this.eqhmr.GetHashCode() * 397;
			// ReSharper restore NonReadonlyMemberInGetHashCode
		}
	}
}
