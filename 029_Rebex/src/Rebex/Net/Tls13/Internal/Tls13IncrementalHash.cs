using System;
using System.Diagnostics;
using System.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Internal
{
    /// <summary>
	/// <see cref="IIncrementalHash"/> implementation built on top of <see cref="IHashTransform"/>.
	/// </summary>
	internal sealed class Tls13IncrementalHash : IIncrementalHash, IDisposable
	{
		private static readonly Func<HashingAlgorithmId, HashValue> FuncHasherReadOnlyBytesByHashingAlgorithmId;

		private readonly HashingAlgorithmId m_hashAlgorithmId;
		private readonly IHashTransform m_hashTransform;
		private bool m_disposed;
		private HashValue m_hash;
		private readonly HashingAlgorithm m_hashingAlgorithm;
		private readonly MemoryStream m_inputBuffer;

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13IncrementalHash"/> class.
		/// </summary>
		/// <param name="hashAlgorithmId">The hash algorithm identifier.</param>
		/// <param name="hashAlgorithm">The hash algorithm.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="hashAlgorithm"/> is <c>null</c>.</exception>
		public Tls13IncrementalHash( HashingAlgorithmId hashAlgorithmId, HashingAlgorithm hashAlgorithm )
		{
			if( hashAlgorithm == null )
			{
				throw new ArgumentNullException( nameof( hashAlgorithm ) );
			}

			m_hashAlgorithmId = hashAlgorithmId;
			m_hashingAlgorithm = hashAlgorithm;
			m_inputBuffer = new MemoryStream();
			m_hashTransform = hashAlgorithm.CreateTransform();
			m_disposed = false;
		}

		/// <summary>
		/// The hash of empty input is computed once per algorithm id and then reused across all
		/// instances through the memoized delegate.
		/// </summary>
		static Tls13IncrementalHash()
		{
			FuncHasherReadOnlyBytesByHashingAlgorithmId = new Func<HashingAlgorithmId, HashValue>( Hasher );
			FuncHasherReadOnlyBytesByHashingAlgorithmId = Memoizer.Memoize<HashValue, HashingAlgorithmId>( FuncHasherReadOnlyBytesByHashingAlgorithmId );
		}

		/// <summary>
		/// Used by Clone. The copied bytes are pushed into a fresh transform so that the clone
		/// continues from the same state.
		/// </summary>
		private Tls13IncrementalHash( HashingAlgorithmId hashAlgorithmId, MemoryStream inputBuffer )
		{
			m_hashAlgorithmId = hashAlgorithmId;
			m_hashingAlgorithm = new HashingAlgorithm( hashAlgorithmId );
			m_inputBuffer = inputBuffer;
			m_hashTransform = m_hashingAlgorithm.CreateTransform();
			if( m_inputBuffer.Length > 0 )
			{
				m_hashTransform.Process( m_inputBuffer.GetBuffer(), 0, (int)m_inputBuffer.Length );
			}
			m_disposed = false;
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			if( m_disposed )
			{
				return;
			}

			Dispose( true );
			m_disposed = true;
		}

		/// <summary>
		/// Updates the hash with the contents of the buffer.
		/// </summary>
		/// <param name="buffer">The contents.</param>
		public void Update( ReadOnlySegment<byte> buffer )
		{
			// Empty input is ignored, so it neither clears a cached hash nor changes the buffer.
			ReadOnlySegment<byte> readOnlyBytes = buffer.Normalize();

			if( buffer.IsEmpty )
			{
				return;
			}

			// Reading Hash finalizes the transform, so before more data is added the transform is
			// reset and refed with everything buffered so far.
			if( m_hash.HasValue )
			{
				m_hash = default;
				if( m_inputBuffer.Length > 0 )
				{
					m_hashTransform.Reset();
					m_hashTransform.Process( m_inputBuffer.GetBuffer(), 0, (int)m_inputBuffer.Length );
				}
			}

			m_inputBuffer.Write( readOnlyBytes.Array, readOnlyBytes.Offset, readOnlyBytes.Count );
			m_hashTransform.Process( readOnlyBytes.Array, readOnlyBytes.Offset, readOnlyBytes.Count );
		}

		/// <summary>
		/// Gets the hash of empty input.
		/// </summary>
		/// <value>The hash.</value>
		public HashValue EmptyHash => FuncHasherReadOnlyBytesByHashingAlgorithmId(m_hashAlgorithmId);

		/// <summary>
		/// Makes a copy of the current instance.
		/// </summary>
		/// <returns>The copy.</returns>
		/// <remarks>
		/// The newly created hash is not associated with original one. Calling <see cref="Dispose()"/> on newly created hash
		/// does not affect the original, calling <see cref="Dispose()"/> on original one does not affect the newly created one.
		/// </remarks>
		public IIncrementalHash Clone()
		{
			MemoryStream memoryStream = new MemoryStream();
			long position = m_inputBuffer.Position;
			// The buffer's position is restored after copying so that later writes still append at
			// the end.
			m_inputBuffer.Position = 0;
			m_inputBuffer.CopyTo( memoryStream );
			m_inputBuffer.Position = position;
			return new Tls13IncrementalHash( m_hashAlgorithmId, memoryStream );
		}

		/// <summary>
		/// Gets the calculated hash.
		/// This property has to be read after <see cref="Update"/> calls.
		/// </summary>
		public HashValue Hash
		{
			get
			{
				// The hash is cached until the next non-empty Update.
				if( !m_hash.HasValue )
				{
					GenerateHash();
				}
				return m_hash;
			}
		}

		/// <summary>
		/// Gets the HashingAlgorithmId.
		/// </summary>
		public HashingAlgorithmId HashAlgorithmId => m_hashAlgorithmId;

		/// <summary>
		/// Gets the hash size of the <see cref="T:Rebex.Security.Cryptography.HashingAlgorithm"/> used to generate the hashes.
		/// </summary>
		/// <value>The hash size.</value>
		public HashSize Size => HashingAlgorithmSizes.GetHashSize( m_hashingAlgorithm );

		private void Dispose( bool disposing )
		{
			if( disposing )
			{
				m_inputBuffer.Dispose();
				m_hashTransform.Dispose();
				m_hashingAlgorithm.Dispose();
			}
		}

		[Conditional( "DEBUG" )]
		private void ExceptionThrowIfDisposed()
		{
			if( m_disposed )
			{
				ExceptionHelper.ThrowObjectDisposed( GetType() );
			}
		}

		private static HashValue Hasher( HashingAlgorithmId hashAlgorithmId )
		{
			using( HashingAlgorithm hashingAlgorithm = new HashingAlgorithm( hashAlgorithmId ) )
			{
				return new HashValue( hashingAlgorithm.ComputeHash( ConstantValues.EmptyBytes ), hashAlgorithmId );
			}
		}

		/// <summary>
		/// Generates the hash.
		/// </summary>
		private void GenerateHash()
		{
			// With no input, the memoized empty hash is returned and the transform is never
			// finalized.
			m_hash = m_inputBuffer.Length == 0 ? FuncHasherReadOnlyBytesByHashingAlgorithmId( m_hashAlgorithmId ) : new HashValue( m_hashTransform.GetHash(), HashAlgorithmId );
		}
	}
}
