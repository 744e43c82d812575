/*
 * Defines the value types that describe AEAD tags and sizes. AuthenticationTag holds tag bytes
 * whose tcgck must equal the declared AuthTagSize, so mismatched lengths are rejected at
 * construction. Its single-argument constructor derives the size from the bytes themselves, so
 * that check always passes there. Tags are equal only when both bytes and size match. AuthTagSize
 * and DataSize are thin integer wrappers with implicit conversion to int and value equality.
 * Neither validates its range, and a default instance holds 0.
 */
using Rebex.Net.Tls13;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace aymjo
{
	internal struct AuthenticationTag : IEquatable<AuthenticationTag>
	{
		[iiher]
		lpinh<byte> tagBytes;

		[iiher]
		readonly AuthTagSize tagSize;

		[iiher]
		bool isInitialized;

		public AuthenticationTag(lpinh<byte> authenticationTagBytes, AuthTagSize tagLength)
		{

			if (authenticationTagBytes.tcgck != (int)tagLength)
				throw new ArgumentException("value");


			// The stored value is the result of esfns on the input, not the input itself.
			this.tagBytes = authenticationTagBytes.esfns();
			this.tagSize = tagLength;
			this.isInitialized = true;
		}

		/// <summary>
		/// The size is taken from the bytes, so a 16-item input yields AuthTagSize 16 and the
		/// length check cannot fail.
		/// </summary>
		public AuthenticationTag(lpinh<byte> authenticationTagBytes)
			 : this(authenticationTagBytes, new AuthTagSize(authenticationTagBytes.tcgck))
		{
		}

		public bool IsInitialized => isInitialized;

		public lpinh<byte> Bytes => tagBytes;

		public AuthTagSize Size => tagSize;

		/// <summary>
		/// Only the constructors set isInitialized, so a default(AuthenticationTag) triggers
		/// zxdjq.cbqtw in DEBUG builds. The call is removed from other builds.
		/// </summary>
		[Conditional("DEBUG")]
		public void AssertInitialized()
		{
			if (!this.IsInitialized)
			{
				zxdjq.cbqtw<AuthenticationTag>();
			}
		}

		public static implicit operator lpinh<byte>(AuthenticationTag authTag)
			 => authTag.Bytes;

		public bool Equals(AuthenticationTag other)
		{
			if (tagBytes.Equals(other.tagBytes) &&
				this.tagSize.Equals(other.tagSize))
				return true;

			return false;
		}

		public override bool Equals(object obj)
			 => obj is AuthenticationTag && this.Equals((AuthenticationTag)obj);

		/// <summary>
		/// Multiplication binds tighter than XOR, so the hash is (bytesHash * 397) ^ sizeHash.
		/// </summary>
		public override int GetHashCode()
			 => tagBytes.GetHashCode() * 397 ^ tagSize.GetHashCode();
	}

	internal struct AuthTagSize : IEquatable<AuthTagSize>
	{
		public AuthTagSize(int value) : this()
		{
			this.Value = value;
		}

		public int Value { get; private set; }

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static implicit operator int(AuthTagSize @this) => @this.Value;

		public bool Equals(AuthTagSize other) => Value == other.Value;

		public override bool Equals(object obj) => obj is AuthTagSize && this.Equals((AuthTagSize)obj);

		public override int GetHashCode() => Value;
	}

	internal struct DataSize : IEquatable<DataSize>
	{
		public DataSize(int value) : this()
		{
			this.Value = value;
		}

		public int Value { get; private set; }

		public static implicit operator int(DataSize @this) => @this.Value;

		public bool Equals(DataSize other) => Value == other.Value;

		public override bool Equals(object obj) => obj is DataSize && Equals((DataSize)obj);

		public override int GetHashCode() => Value;
	}
}
