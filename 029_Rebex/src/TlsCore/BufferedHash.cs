/*
 * Computes a running hash and also keeps every appended byte in a memory stream, so a digest can
 * be read without ending the hash, and a copy can be rebuilt from the stored bytes. Append feeds
 * each chunk to both the stream and the transform. Reading NonDestructivelyForceFinalize caches
 * the digest until the next Append, which first rebuilds the transform from the stream. Clone
 * copies the stream and replays it into a fresh transform. An empty stream yields the memoized
 * hash of zero bytes for the algorithm id.
 */
namespace TlsCore {
	using System;
	using Rebex;
	using System.Collections.Concurrent;
	using System.IO;
	using System.Linq;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// A hash that keeps the appended data so that it can be finalized non-destructively and cloned.
	/// </summary>
	internal sealed class BufferedHash : IRunningHash, IDisposable
	{
		/// <summary>
		/// Memoized per algorithm id, so the hash of empty input is computed once per id and shared
		/// by all instances.
		/// </summary>
		private static readonly System.Func<HashingAlgorithmId, HashValue> emptyHashFactory
			= FunctionCache.Memoize<HashValue, HashingAlgorithmId>(CreatePseudoNullHashForHashingAlgorithmId);

		private readonly HashingAlgorithmId hashId;
		private readonly IHashTransform transform;
		private bool isDisposed;
		private HashValue cachedHash;
		private readonly HashingAlgorithm hashingAlgorithm;
		private readonly MemoryStream bufferedData;

		/// <summary>
		/// Initializes a new instance of the <see cref="BufferedHash"/> class.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="hashAlgorithm">The hash algorithm.</param>
		/// <exception cref="ArgumentNullException"><paramref name="hashAlgorithm"/> is <c>null</c>.</exception>
		public BufferedHash(HashingAlgorithmId id, HashingAlgorithm hashAlgorithm)
		{
			if (hashAlgorithm == null)
			{
				throw new ArgumentNullException(nameof(hashAlgorithm));
			}

			this.hashId = id;
			this.hashingAlgorithm = hashAlgorithm;
			this.bufferedData = new MemoryStream();
			this.transform = hashAlgorithm.CreateTransform();
			this.isDisposed = false;
		}

		/// <summary>
		/// Used by Clone. It takes ownership of the copied stream and replays its contents into a
		/// new transform, so the clone continues from the same state as its source.
		/// </summary>
		private BufferedHash(HashingAlgorithmId id, MemoryStream sourceStream)
		{
			this.hashId = id;
			this.hashingAlgorithm = new HashingAlgorithm(id);
			this.bufferedData = sourceStream;
			this.transform = this.hashingAlgorithm.CreateTransform();
			if (sourceStream.Length > 0)
			{
				this.transform.Process(sourceStream.GetBuffer(), 0, (int)sourceStream.Length);
			}
			this.isDisposed = false;
		}

		/// <inheritdoc />
		public void Dispose()
		{
			if (this.isDisposed)
			{
				return;
			}

			this.Dispose(true);
			this.isDisposed = true;
		}

		/// <inheritdoc />
		public void Append(ArrayView<byte> data)
		{
			ArrayView<byte> copyOrReference = data.TakeReferenceOrCopyOf();

			// Pseudo-null input is ignored, which leaves both the buffer and the cached digest
			// untouched.
			if (data.IsPseudoNull)
			{
				return;
			}

			// After a digest has been read, the transform is reset and fed all buffered bytes
			// again before the new chunk, so the next digest covers the full history. When the
			// buffer is empty, the cached value came from emptyHashFactory without touching the
			// transform, so no rebuild is done.
			if (this.cachedHash.IsValid)
			{
				this.cachedHash = default(HashValue);

				if (this.bufferedData.Length > 0)
				{
					this.transform.Reset();
					this.transform.Process(this.bufferedData.GetBuffer(), 0, (int)this.bufferedData.Length);
				}
			}

			this.bufferedData.Write(copyOrReference.Array, copyOrReference.Offset, copyOrReference.Count);
			this.transform.Process(copyOrReference.Array, copyOrReference.Offset, copyOrReference.Count);
		}

		/// <inheritdoc />
		public HashValue EmptyHash
		{
			get
			{
				return emptyHashFactory.Invoke(this.HashId);
			}
		}

		/// <inheritdoc />
		public IRunningHash Clone()
		{
			var stream = new MemoryStream();

			// The position is saved and restored, so copying from offset 0 leaves this instance's
			// stream where it was.
			long cachedPosition = this.bufferedData.Position;
			this.bufferedData.Position = 0;
			StreamHelper.CopyStream(this.bufferedData, stream);
			this.bufferedData.Position = cachedPosition;
			return new BufferedHash(this.hashId, stream);
		}

		/// <inheritdoc />
		public HashValue NonDestructivelyForceFinalize
		{
			get
			{
				if (!this.cachedHash.IsValid)
				{
					this.CopyCachedHashOrComputeHash();
				}

				return this.cachedHash;
			}
		}

		/// <inheritdoc />
		public HashingAlgorithmId HashId => this.hashId;
		
		/// <inheritdoc />
		public PseudoKnownHashingAlgorithm PseudoKnownHashAlgorithm => this.hashingAlgorithm.ToPseudoKnownHashingAlgorithm();

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.bufferedData.Dispose();
				((IDisposable)this.transform).Dispose();
				this.hashingAlgorithm.Dispose();
			}
		}

		[System.Diagnostics.Conditional("DEBUG")]
		private void EnsureObjectIsNotDisposed()
		{
			if (this.isDisposed)
			{
				ThrowHelper.ThrowObjectDisposedException(this.GetType());
			}
		}

		private static HashValue CreatePseudoNullHashForHashingAlgorithmId(HashingAlgorithmId hashingAlgorithmId)
		{
			using (var algorithm = new HashingAlgorithm(hashingAlgorithmId))
			{
				return new HashValue((ArrayView<byte>)algorithm.ComputeHash(EmptyArrays.Bytes), hashingAlgorithmId);
			}
		}

		private void CopyCachedHashOrComputeHash()
		{
			// An empty buffer returns the memoized empty-input hash instead of calling GetHash on
			// the transform.
			this.cachedHash = this.bufferedData.Length == 0
							? emptyHashFactory.Invoke(this.hashId)
							: new HashValue((ArrayView<byte>)this.transform.GetHash(), this.HashId);
		}
	}
}
