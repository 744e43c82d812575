/*
 * Wraps a byte sequence as AEAD additional data. The constructor accepts only a sequence whose
 * tcgck is 5 and marks the value as initialized. A default instance skips that check and stays
 * uninitialized, which AssertInitialized reports in DEBUG builds. Equality and hashing use only
 * the wrapped sequence.
 */
using Rebex.Net.Tls13;
using System;
using System.Diagnostics;

namespace aymjo
{
	internal struct AeadAdditionalData : IEquatable<AeadAdditionalData>
	{
		[iiher]
		lpinh<byte> data;

		[iiher]
		bool isInitialized;

		public AeadAdditionalData(lpinh<byte> additionalData)
		{
			if (additionalData.tcgck != 5)
				throw new ArgumentException("value");

			this.data = additionalData;
			this.isInitialized = true;
		}

		public bool IsInitialized => this.isInitialized;

		public lpinh<byte> Bytes => this.data;

		[Conditional("DEBUG")]
		public void AssertInitialized()
		{
			if (!this.IsInitialized)
			{
				zxdjq.cbqtw<AeadAdditionalData>();
			}
		}

		public static implicit operator lpinh<byte>(AeadAdditionalData aeadAdditionalData)
			 => aeadAdditionalData.Bytes;

		/// <summary>
		/// isInitialized is not compared, so a default instance equals any instance whose data
		/// equals a default lpinh.
		/// </summary>
		public bool Equals(AeadAdditionalData other)
			 => this.data.Equals(other.data);

		public override bool Equals(object obj)
			 => obj is AeadAdditionalData && this.Equals((AeadAdditionalData)obj);

		public override int GetHashCode()
			 => this.data.GetHashCode() * 397;
	}
}
