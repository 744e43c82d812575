using System;
using Rebex;
using Rebex.IO;
using ChecksumAlgorithm = Rebex.IO.ChecksumAlgorithm;

namespace qkgxu
{
	/// <summary>
	/// Represents a checksum value together with the algorithm used to compute it.
	/// </summary>
	public struct Checksum : IComparable
	{
		private readonly ChecksumAlgorithm checksumAlgorithm;
		private readonly byte[] checksumValue;
		private string cachedString;

		/// <summary>
		/// Gets the checksum algorithm used for obtaining the checksum value.
		/// </summary>
		public ChecksumAlgorithm Algorithm => checksumAlgorithm;

		/// <summary>
		/// Gets a copy of the checksum value.
		/// </summary>
		public byte[] GetValue()
		{
			// Returns a clone so callers cannot alter the bytes this value compares, hashes and
			// formats with.
			return (byte[])checksumValue.Clone();
		}

		/// <summary>
		/// Gets value in its default string format.
		/// </summary>
		public string StringValue => ToString();

		/// <summary>
		/// Initializes immutable structure.
		/// </summary>
		/// <param name="algorithm">Checksum algorithm.</param>
		/// <param name="value">Checksum value.</param>
		public Checksum(ChecksumAlgorithm algorithm, byte[] value)
		{
			ArgumentCheck.Validate(algorithm, "algorithm");
			checksumAlgorithm = algorithm;
			checksumValue = value;
			cachedString = null;
		}

		internal Checksum(byte[] value)
		{
			// Values made internally are always tagged as Hash.
			checksumAlgorithm = ChecksumAlgorithm.Hash;
			checksumValue = value;
			cachedString = null;
		}

		/// <summary>
		/// Gets the checksum value as string in default format.
		/// </summary>
		/// <param name="checksum">Checksum to convert.</param>
		/// <returns>String in default format.</returns>
		public static implicit operator string(Checksum checksum)
		{
			return checksum.ToString();
		}

		/// <summary>
		/// Compares checksum value with another object.
		/// </summary>
		/// <param name="obj">Object to compare with.</param>
		/// <returns>Comparison result.</returns>
		public int CompareTo(object obj)
		{
			if (obj == null || !(obj is Checksum))
			{
				// Null and any non-Checksum object sort before this value, so Equals is false for
				// them.
				return 1;
			}
			Checksum other = (Checksum)obj;
			// Order is algorithm first, then value length, then bytes one by one; equal-length
			// values compare byte by byte.
			int result = checksumAlgorithm.CompareTo(other.checksumAlgorithm);
			if (result != 0)
			{
				return result;
			}
			byte[] otherValue = other.checksumValue;
			result = checksumValue.Length.CompareTo(otherValue.Length);
			if (result != 0)
			{
				return result;
			}
			for (int i = 0; i < checksumValue.Length; i++)
			{
				result = checksumValue[i].CompareTo(otherValue[i]);
				if (result != 0)
				{
					return result;
				}
			}
			return result;
		}

		/// <summary>
		/// Compares checksum value with another object.
		/// </summary>
		/// <param name="obj">Object to compare with.</param>
		/// <returns>True if equal.</returns>
		public override bool Equals(object obj)
		{
			return CompareTo(obj) == 0;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			// The algorithm is left out of the hash, so checksums that differ only in algorithm
			// share a hash code.
			uint hash = 0u;
			for (uint i = 0u; i < checksumValue.Length; i++)
			{
				// Rotates the hash left by one bit, then XORs in the next byte; for bytes 1, 2 the
				// result is (1 rotated to 2) ^ 2 = 0.
				hash = (uint)checksumValue[i] ^ ((hash << 1) | (hash >> 31));
			}
			return (int)hash;
		}

		/// <summary>
		/// Converts this checksum to string using the default format.
		/// </summary>
		/// <returns>String in default format.</returns>
		public override string ToString()
		{
			// The cache is a field of a struct, so it is kept only by the copy that called this;
			// other copies format again.
			return cachedString ?? (cachedString = StringUtil.ToHex(checksumValue));
		}
	}
}
