using System;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Hash value together with its hash algorithm.
	/// </summary>
	public sealed class HashValue : IEquatable<HashValue>
	{
		private HashAlgorithmInfo algorithmInfo;
		private byte[] value;

		/// <summary>
		/// Creates a <see cref="HashValue"/> instance.
		/// </summary>
		public HashValue(HashAlgorithmKind algorithm, byte[] value)
			: this(HashAlgorithmInfo.Get(algorithm), value)
		{
		}

		/// <summary>
		/// Both the algorithm and the value are required; an empty value array is allowed and
		/// counts as empty.
		/// </summary>
		internal HashValue(HashAlgorithmInfo algorithmInfo, byte[] value)
		{
			if (algorithmInfo == null)
				throw new ArgumentNullException(StringTable.Get(32301));

			if (value == null)
				throw new ArgumentNullException(StringTable.Get(32351));

			AlgorithmInfo = algorithmInfo;
			Value = value;
		}

		/// <summary>
		/// Gets the hash algorithm.
		/// </summary>
		public HashAlgorithmKind Algorithm
		{
			get { return AlgorithmInfo.Algorithm; }
		}

		internal HashAlgorithmInfo AlgorithmInfo
		{
			get { return algorithmInfo; }
			private set { algorithmInfo = value; }
		}

		/// <summary>
		/// Gets the hash value.
		/// </summary>
		public byte[] Value
		{
			get { return value; }
			private set { this.value = value; }
		}

		/// <summary>
		/// Gets the value indicating whether the hash value is empty.
		/// </summary>
		public bool IsEmpty
		{
			get { return Value.Length == 0; }
		}

		public bool Equals(HashValue other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			if (AlgorithmInfo.Equals(other.AlgorithmInfo))
				return Value.AsSpan().SequenceEqual(other.Value);

			return false;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			if (obj is HashValue)
				return Equals((HashValue)obj);

			return false;
		}

		public override int GetHashCode()
		{
			// The hash is computed from the array's contents, which matches the content
			// equality used in Equals.
			unchecked
			{
				int hash = AlgorithmInfo.GetHashCode();
				for (int i = 0; i < Value.Length; i++)
					hash = hash * 397 ^ Value[i];
				return hash;
			}
		}

		public override string ToString()
		{
			return StringUtil.Format(StringTable.Get(32339), AlgorithmInfo, IsEmpty);
		}

		/// <summary>
		/// Prepends the algorithm's DigestInfo prefix; for example, a 12-byte prefix and a 20-byte
		/// hash give a 32-byte value.
		/// </summary>
		internal static HashValue CreateWithPrefix(HashAlgorithmInfo algorithmInfo, byte[] hash)
		{
			byte[] prefix = algorithmInfo.DigestInfoPrefix;
			byte[] data = new byte[prefix.Length + hash.Length];
			prefix.CopyTo(data, 0);
			hash.CopyTo(data, prefix.Length);
			return new HashValue(algorithmInfo, data);
		}

		internal static HashValue CreateEmpty(HashAlgorithmInfo algorithmInfo)
		{
			return new HashValue(algorithmInfo, EmptyArrays.Bytes);
		}
	}
}
