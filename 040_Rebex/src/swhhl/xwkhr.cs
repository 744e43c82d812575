/*
 * Reads a whole stream into a string through a list of 4096-byte pages rented from
 * vdhya<byte>.vxsaj, then decodes it with the chosen encoding, UTF-8 by default. nyhtz fills the
 * pages one after another, and at end of stream CombinePages decodes either page 0 directly or one
 * rented buffer holding all the pages copied in order. Pages stay in the list and are reused by
 * later calls. ReleaseBuffers returns them from Dispose when initialized.lzgfo holds, and from
 * nyhtz's finally block when disposed is set.
 */
using System;
using System.IO;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace swhhl
{
	internal class xwkhr : IDisposable
	{
		#region Private Fields

		/// <summary>
		/// Grows to the largest page count any read has needed; ReleaseBuffers sets it to null.
		/// </summary>
		private List<byte[]> pageBuffers;

		private const int pageSize = 4096;
		private readonly Encoding encoding;
		private readonly uxcgt disposed;
		private readonly uxcgt initialized;
		#endregion Private Fields

		#region Constructors

		public xwkhr(Encoding encoding = default(Encoding))
		{
			this.encoding = encoding ?? EncodingTools.UTF8;
			this.pageBuffers = new List<byte[]>();

			this.disposed = new uxcgt();
			this.initialized = new uxcgt();
		}

		#endregion Constructors

		#region Private Methods

		private void ThrowIfDisposed()
		{
			if (this.disposed.lwrtd)
				throw new ObjectDisposedException(this.GetType().Name);
		}

		#endregion Private Methods

		#region Public Methods

		public async zeodo<String> nyhtz(Stream stream)
		{
            int pagesUsed = 0, bytesInBuffer = 0;
            this.initialized.hfqmj();
            try
            {
                do
                {
                    this.ThrowIfDisposed();

                    // A new page is rented only when all existing pages are full; later calls
                    // reuse pages from earlier reads.
                    if (pagesUsed == this.pageBuffers.Count)
                        this.pageBuffers.Add(vdhya<byte>.vxsaj.gbnjk(pageSize));

                    byte[] buffer = this.pageBuffers[pagesUsed];

                    // Reads into the free tail of the current page, so each page is filled
                    // completely before the next one is used.
                    int count = await fchnm.jpucs<int>(bsoht.gonxb(stream, buffer, bytesInBuffer, buffer.Length - bytesInBuffer), false);
                    if (count <= 0)
						return this.CombinePages(pagesUsed, bytesInBuffer);

                    bytesInBuffer += count;
                    // 5000 bytes fill page 0 with 4096 and leave 904 in page 1, so CombinePages
                    // receives (1, 904).
                    if (bytesInBuffer >= buffer.Length)
                    {
                        bytesInBuffer = 0;
                        pagesUsed++;
                    }
                }
                while (true);
            }
            finally
            {
                this.initialized.eqmek();
                // If Dispose ran during the read, the pages are released here.
                if (this.disposed.lwrtd)
                    this.ReleaseBuffers();
            }

		}

		private String CombinePages(Int32 lastPageIndex, Int32 lastPageLength)
		{
			// simple case - less than one 4KB buffer
			if (lastPageIndex == 0)
			{
				// Only lastPageLength bytes of page 0 are decoded; an empty stream gives an empty
				// string.
				return this.encoding.GetString(this.pageBuffers[0], 0, lastPageLength);
			}

			// more than one 4KB buffer -> have to allocate target buffer and copy everything there

			Int64 totalLength = 0;
			for (var i = 0; i < lastPageIndex; i++)
                totalLength += this.pageBuffers[i].Length;
			totalLength += lastPageLength;

			// Guards the Int32 cast below; the total is the full pages plus the tail.
			if (totalLength > Int32.MaxValue)
				throw new InvalidOperationException("Data too long.");

			var buffer = vdhya<byte>.vxsaj.gbnjk((Int32)totalLength);
			try
			{
				var targetOffset = 0;
				for (var i = 0; i < lastPageIndex; i++)
				{
					Array.Copy(this.pageBuffers[i], 0, buffer, targetOffset, this.pageBuffers[i].Length);
					targetOffset += this.pageBuffers[i].Length;
				}

				if (lastPageLength > 0)
				{
					Array.Copy(this.pageBuffers[lastPageIndex], 0, buffer, targetOffset, lastPageLength);
					targetOffset += lastPageLength;
				}

				return this.encoding.GetString(buffer, 0, targetOffset);

            }
			finally
			{
				// The combined buffer goes back to vdhya even when decoding throws; the decoded
				// string does not refer to it.
				vdhya<byte>.vxsaj.yisxw(buffer, true);
			}

		}

		private void ReleaseBuffers()
		{
			// Interlocked.Exchange hands the list to only one caller, so when Dispose and nyhtz
			// both release, each page is returned once.
			var pageBuffers = Interlocked.Exchange(ref this.pageBuffers, null);
			if (pageBuffers == null)
				return;
			for (var i = 0; i < pageBuffers.Count; i++)
				vdhya<byte>.vxsaj.yisxw(pageBuffers[i], true);
			pageBuffers.Clear();
		}

		#endregion Public Methods

		#region IDisposable Members

		public void Dispose()
		{
			if (!this.disposed.hfqmj())
				return;

			if (this.initialized.lzgfo)
				this.ReleaseBuffers();
		}

		#endregion
	}
}
