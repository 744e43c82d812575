/*
 * Wraps an IV and a read key as value types whose length is checked against their scheme or
 * algorithm on construction. An IsSet flag, true only after the constructor has run, tells a built
 * value from a default one. Equality and hashing combine the bytes with the scheme or algorithm.
 */
using System;

#pragma warning disable SA1201, SA1204
namespace Rebex.Net.Tls13.State
{
	/// <summary>
	/// IV, i.e. initialization vector of sized <see cref="RecordProtectionScheme.IVLength"/>.
	/// </summary>
	internal struct InitializationVector : IEquatable<InitializationVector>
	{
		[SensitiveData]
		private RangePack<byte> ivValue;

		public InitializationVector(RangePack<byte> ivValue, RecordProtectionScheme sourceProtectionScheme)
		{
			// The length must equal the scheme's IVLength exactly, for example 12 bytes for a
			// scheme whose IVLength is 12.
			if (ivValue.Length != sourceProtectionScheme.IVLength)
			{
				throw new ArgumentException(nameof(ivValue));
			}

			this.ivValue = ivValue;
			this.sourceProtectionScheme = sourceProtectionScheme;
			isIvValue = true;
		}

		public bool IsSet => isIvValue;

		public RangePack<byte> Value => ivValue;

		public RecordProtectionScheme SourceProtectionScheme => sourceProtectionScheme;

		/// <summary>
		/// Conditional("DEBUG") removes calls to this method from non-DEBUG builds, so there it
		/// checks nothing.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public void GuardIvValueSet()
		{
			if (!IsSet)
			{
				ErrorHelper.ThrowNotInitialized<InitializationVector>();
			}
		}

		/// <summary>
		/// Unlike the ReadKey conversion, this does not check IsSet, so a default value converts to
		/// its default RangePack.
		/// </summary>
		public static implicit operator RangePack<byte>(InitializationVector iv)
		{
			return iv.Value;
		}

		#region Equals & hashcode

		public bool Equals(InitializationVector other)
		{
			return ivValue.Equals(other.ivValue) && sourceProtectionScheme.Equals(other.sourceProtectionScheme);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
			{
				return false;
			}

			return obj is InitializationVector && Equals((InitializationVector)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Multiplies one hash by 397 and XORs in the other; unchecked lets the
				// multiplication overflow wrap instead of throwing.
				return (ivValue.GetHashCode() * 397) ^ (sourceProtectionScheme.GetHashCode());
			}
		}

		#endregion

		[SensitiveData]
		private readonly RecordProtectionScheme sourceProtectionScheme;
		
		[SensitiveData]
		private bool isIvValue;
	}

	/// <summary>
	/// KEY secret used as an input to decrypting data being read.
	/// </summary>
	internal struct ReadKey : IEquatable<ReadKey>
	{
		[SensitiveData]
		private RangePack<byte> key;

		public ReadKey(RangePack<byte> key, SymmetricKeyDerivationAlgorithms algorithm)
		{
			// The key length must equal algorithm.KeySize, for example 32 bytes when KeySize is
			// 32.
			if (key.Length != algorithm.KeySize)
			{
				throw new ArgumentException(nameof(key));
			}

			this.key = key;
			this.algorithm = algorithm;
			isKeySet = true;
		}

		public bool IsSet => isKeySet;
		public RangePack<byte> Value => key;
		public SymmetricKeyDerivationAlgorithms Algorithm => algorithm;

		/// <summary>
		/// Active in every build, unlike the IV guard.
		/// </summary>
		public void GuardKeySet()
		{
			if (!IsSet)
			{
				ErrorHelper.ThrowNotInitialized<ReadKey>();
			}
		}

		public static implicit operator RangePack<byte>(ReadKey key)
		{
			// Converting a default ReadKey throws the not-initialized error instead of yielding
			// empty bytes.
			key.GuardKeySet();
			return key.Value;
		}

		#region Equals & hashcode
		public bool Equals(ReadKey other)
		{
			return key.Equals(other.key) && algorithm.Equals(other.algorithm);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
			{
				return false;
			}

			return obj is ReadKey && Equals((ReadKey)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return (key.GetHashCode() * 397) ^ (algorithm.GetHashCode());
			}
		}
		#endregion

		[SensitiveData]
		private readonly SymmetricKeyDerivationAlgorithms algorithm;

		[SensitiveData]
		private bool isKeySet;
	}
}
#pragma warning restore SA1204
