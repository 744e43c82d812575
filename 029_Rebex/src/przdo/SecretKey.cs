/*
 * Pairs key bytes with a KeyLength, requiring vector.jccfr to equal length.Bytes. For example,
 * KeyLength(256) needs exactly 32. A default value has IsInitialized false. The implicit
 * conversion checks this, while the Value property does not.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using mpufw;
using przdo;

namespace przdo
{
	internal struct SecretKey : IEquatable<SecretKey>
	{
		public SecretKey(grzng<byte> vector, KeyLength length)
		{
			if (vector.jccfr != length.Bytes)
			{
				throw new ArgumentException(gp.he(481));
			}
			this.value = vector;
			this.length = length;
			this.isInitialized = true;
		}

		public bool IsInitialized
		{
			get
			{
				return this.isInitialized;
			}
		}

		public grzng<byte> Value
		{
			get
			{
				return this.value;
			}
		}

		public KeyLength Length
		{
			get
			{
				return this.length;
			}
		}

		public void EnsureInitialized()
		{
			if (!this.IsInitialized)
			{
				ytzsi.xzxib<SecretKey>();
			}
		}

		public static implicit operator grzng<byte>(SecretKey key)
		{
			// Converting a default key fails here, through EnsureInitialized, instead of returning
			// an empty vector.
			key.EnsureInitialized();
			return key.Value;
		}

		public bool Equals(SecretKey other)
		{
			// Both the bytes and the length must match.
			return this.value.Equals(other.value) && this.length.Equals(other.length);
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is SecretKey && this.Equals((SecretKey)obj);
		}

		public override int GetHashCode()
		{
			return this.value.GetHashCode() * 397 ^ this.length.GetHashCode();
		}

		[CompilerGenerated]
		private grzng<byte> value;

		[CompilerGenerated]
		private readonly KeyLength length;

		[CompilerGenerated]
		private bool isInitialized;
	}
}
