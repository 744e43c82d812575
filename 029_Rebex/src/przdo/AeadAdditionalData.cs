using System;
using System.Diagnostics;
using _ = gp;

namespace przdo
{
	/// <summary>
	/// A wrapper around additional authenticated data used in AEAD-algorithm taken from TLS 1.3.
	/// </summary>
	internal readonly struct AeadAdditionalData : IEquatable<AeadAdditionalData>
	{
		private readonly MemoryBuffer<byte> _memory;

		private readonly bool _isInitialized;

		public AeadAdditionalData(MemoryBuffer<byte> memory)
		{
			// Additional data must be exactly 5 bytes; any other length throws. The memory is
			// stored without copying, so later writes to the source show here.
			if (memory.Length != 5)
			{
				throw new ArgumentException(_.he(27632));
			}

			_memory = memory;
			_isInitialized = true;
		}

		/// <summary>
		/// Gets a value indicating whether this instance of <see cref="AeadAdditionalData" /> contains a valid value.
		/// </summary>
		/// <value><c>true</c> if this instance contains a valid value; otherwise, <c>false</c>.</value>
		public bool IsInitialized => _isInitialized;

		/// <summary>
		/// Gets the additional authenticated data represented by a memory of contiguous region of arbitrary memory.
		/// </summary>
		public MemoryBuffer<byte> Memory => _memory;

		/// <summary>
		/// Checks whether this instance is initialized and reports it if it is not.
		/// </summary>
		[Conditional("DEBUG")]
		public void EnsureValidity()
		{
			// A default instance has the flag false; this check disappears from non-DEBUG builds.
			if (!IsInitialized)
			{
				ValidityChecks.ReportUninitialized<AeadAdditionalData>();
			}
		}

		/// <inheritdoc />
		public static implicit operator MemoryBuffer<byte>(AeadAdditionalData aeadAdditionalData) => aeadAdditionalData.Memory;

		/// <inheritdoc />
		public bool Equals(AeadAdditionalData other)
		{
			return _memory.Equals(other._memory);
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is AeadAdditionalData && Equals((AeadAdditionalData)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Only the memory participates, so equality and hashing ignore the initialized flag.
			return _memory.GetHashCode() * 397;
		}
	}
}
