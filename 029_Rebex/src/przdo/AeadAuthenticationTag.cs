using System;
using System.Diagnostics;
using _ = gp;

namespace przdo
{
	/// <summary>
	/// A wrapper around an authentication tag used in AEAD-algorithm.
	/// </summary>
	internal readonly struct AeadAuthenticationTag : IEquatable<AeadAuthenticationTag>
	{
		private readonly MemoryBuffer<byte> _memory;

		private readonly HashLength _length;

		private readonly bool _isInitialized;

		public AeadAuthenticationTag(MemoryBuffer<byte> memory, HashLength length)
		{
			// The buffer length must match the declared tag length exactly, for example a 16-byte
			// buffer with HashLength 16.
			if (memory.Length != length)
			{
				throw new ArgumentException(_.he(27632));
			}

			// The tag copies the buffer, so changes to the caller's memory after construction do
			// not affect it.
			_memory = memory.Copy();
			_length = length;
			_isInitialized = true;
		}

		/// <summary>
		/// The length is taken from the buffer itself, so this overload never fails the length
		/// check.
		/// </summary>
		public AeadAuthenticationTag(MemoryBuffer<byte> memory)
			: this(memory, new HashLength(memory.Length))
		{
		}

		/// <summary>
		/// Gets a value indicating whether this instance of <see cref="AeadAuthenticationTag" /> contains a valid value.
		/// </summary>
		/// <value><c>true</c> if this instance contains a valid value; otherwise, <c>false</c>.</value>
		public bool IsInitialized => _isInitialized;

		/// <summary>
		/// Gets a block of contiguous region of arbitrary memory.
		/// </summary>
		public MemoryBuffer<byte> Memory => _memory;

		/// <summary>
		/// Gets the length of the authentication tag.
		/// </summary>
		public HashLength Length => _length;

		/// <summary>
		/// Checks whether this instance is initialized and reports it if it is not.
		/// </summary>
		[Conditional("DEBUG")]
		public void EnsureValidity()
		{
			if (!IsInitialized)
			{
				ValidityChecks.ReportUninitialized<AeadAuthenticationTag>();
			}
		}

		/// <inheritdoc />
		public static implicit operator MemoryBuffer<byte>(AeadAuthenticationTag authTag) => authTag.Memory;

		/// <inheritdoc />
		public bool Equals(AeadAuthenticationTag other)
		{
			return _memory.Equals(other._memory) && _length.Equals(other._length);
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is AeadAuthenticationTag && Equals((AeadAuthenticationTag)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Memory and length are combined so tags with equal memory but different declared
			// lengths hash differently.
			return _memory.GetHashCode() * 397 ^ _length.GetHashCode();
		}
	}
}
