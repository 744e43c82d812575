/*
 * Holds a non-negative hash length and records whether it was built by the constructor or is a
 * default value. Zero is accepted: new HashLength(0) has Value 0 and IsInitialized true, while
 * default has Value 0 and IsInitialized false.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using mpufw;
using przdo;

namespace przdo
{
	internal struct HashLength : IEquatable<HashLength>
	{
		public HashLength(int length)
		{
			this = default(HashLength);
			if (length < 0)
			{
				throw new ArgumentException(gp.he(27632));
			}
			this.Value = length;
			this.IsInitialized = true;
		}

		public bool IsInitialized
		{
			readonly get
			{
				return this.isInitialized;
			}
			private set
			{
				this.isInitialized = value;
			}
		}

		public int Value
		{
			readonly get
			{
				return this.value;
			}
			private set
			{
				this.value = value;
			}
		}

		public static implicit operator int(HashLength @this)
		{
			return @this.Value;
		}

		/// <summary>
		/// Only Value is compared, so new HashLength(0) equals default(HashLength) even though only
		/// one of them is initialized.
		/// </summary>
		public bool Equals(HashLength other)
		{
			return this.Value == other.Value;
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is HashLength && this.Equals((HashLength)obj);
		}

		public override int GetHashCode()
		{
			return this.Value;
		}

		/// <summary>
		/// Lets callers reject a default HashLength. The check goes through ytzsi.xzxib when
		/// IsInitialized is false.
		/// </summary>
		public void EnsureInitialized()
		{
			if (!this.IsInitialized)
			{
				ytzsi.xzxib<HashLength>();
			}
		}

		public static bool operator ==(HashLength left, HashLength right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(HashLength left, HashLength right)
		{
			return !left.Equals(right);
		}

		public override string ToString()
		{
			return roihn.ihwnc(gp.he(58827), this.Value);
		}

		[CompilerGenerated]
		private bool isInitialized;

		[CompilerGenerated]
		private int value;
	}
}
