/*
 * Hashes data step by step while keeping every input byte in a memory buffer, so the digest can be
 * read, more data added, and the state cloned at any point. Update feeds each segment to both the
 * buffer and the transform. Hash computes the digest once and caches it until the next Update. If
 * nothing was buffered, the digest comes from a static per-algorithm delegate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using mpufw;
using przdo;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using Rebex;

namespace przdo
{
	internal sealed class BufferedHashService : zwebt, IDisposable
	{
		static BufferedHashService()
		{
			// Empty-input digests come from ComputeEmptyHash, after that delegate is passed
			// through lwknm.blmsh; EmptyHash and the empty case of ComputeHash both call the
			// result.
			BufferedHashService.emptyHashes = new Func<HashingAlgorithmId, nimic>(BufferedHashService.ComputeEmptyHash);
			BufferedHashService.emptyHashes = lwknm.blmsh<nimic, HashingAlgorithmId>(BufferedHashService.emptyHashes);
		}

		/// <summary>
		/// The instance takes ownership of native: Dispose disposes it, together with the transform
		/// created from it here.
		/// </summary>
		public BufferedHashService(HashingAlgorithmId id, kudfu native)
		{
			if (native == null)
			{
				throw new ArgumentNullException(gp.he(42401));
			}
			this.algorithmId = id;
			this.algorithm = native;
			this.buffer = new MemoryStream();
			this.transform = native.eqnbb();
			this.disposed = false;
		}

		/// <summary>
		/// Clone uses this constructor: it builds a new algorithm for id and replays the copied
		/// bytes into it. Length is used instead of the array size because GetBuffer can return an
		/// array with unused capacity at its end.
		/// </summary>
		private BufferedHashService(HashingAlgorithmId id, MemoryStream buffer)
		{
			this.algorithmId = id;
			this.algorithm = new kudfu(id);
			this.buffer = buffer;
			this.transform = this.algorithm.eqnbb();
			if (buffer.Length > 0L)
			{
				this.transform.cltej(buffer.GetBuffer(), 0, (int)buffer.Length);
			}
			this.disposed = false;
		}

		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			this.Dispose(true);
			this.disposed = true;
		}

		public void Update(ArrayView<byte> input)
		{
			ArrayView<byte> segment = input.Coalesce();
			if (input.IsEmpty)
			{
				return;
			}
			// A cached digest means the transform has already produced output. Before the new
			// segment is added, gimdd is called and the whole buffer is fed in again. For example,
			// after Update(A), Hash and Update(B), the transform sees A followed by B.
			if (this.hash.dvsiq)
			{
				this.hash = default(nimic);
				if (this.buffer.Length > 0L)
				{
					this.transform.gimdd();
					this.transform.cltej(this.buffer.GetBuffer(), 0, (int)this.buffer.Length);
				}
			}
			this.buffer.Write(segment.Array, segment.Offset, segment.Length);
			this.transform.cltej(segment.Array, segment.Offset, segment.Length);
		}

		public nimic EmptyHash
		{
			get
			{
				return BufferedHashService.emptyHashes(this.AlgorithmId);
			}
		}

		public zwebt Clone()
		{
			MemoryStream memoryStream = new MemoryStream();
			// CopyTo reads from the current position and Update writes at it, so the position is
			// saved and restored: the copy gets every byte, and later writes still append at the
			// end.
			long position = this.buffer.Position;
			this.buffer.Position = 0L;
			this.buffer.CopyTo(memoryStream);
			this.buffer.Position = position;
			return new BufferedHashService(this.AlgorithmId, memoryStream);
		}

		public nimic Hash
		{
			get
			{
				if (!this.hash.dvsiq)
				{
					this.ComputeHash();
				}
				return this.hash;
			}
		}

		public HashingAlgorithmId AlgorithmId
		{
			get
			{
				return this.algorithmId;
			}
		}

		public HashLength Length
		{
			get
			{
				return xtyhn.dznfy(this.algorithm);
			}
		}

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.buffer.Dispose();
				this.transform.Dispose();
				this.algorithm.Dispose();
			}
		}

		[Conditional("DEBUG")]
		private void AssertNotDisposed()
		{
			if (this.disposed)
			{
				ytzsi.fybps(base.GetType());
			}
		}

		private static nimic ComputeEmptyHash(HashingAlgorithmId id)
		{
			nimic result;
			using (kudfu algorithm = new kudfu(id))
			{
				result = new nimic(algorithm.ftxuz(uhjzh.tsafh), id);
			}
			return result;
		}

		private void ComputeHash()
		{
			this.hash = ((this.buffer.Length == 0L) ? BufferedHashService.emptyHashes(this.algorithmId) : new nimic(this.transform.vgfke(), this.AlgorithmId));
		}

		private static readonly Func<HashingAlgorithmId, nimic> emptyHashes;

		private readonly HashingAlgorithmId algorithmId;

		private readonly lhecm transform;

		private bool disposed;

		/// <summary>
		/// default(nimic) means no digest is cached; Hash fills it and Update clears it.
		/// </summary>
		private nimic hash;

		private readonly kudfu algorithm;

		private readonly MemoryStream buffer;
	}
}
