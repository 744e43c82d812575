/*
 * Stream extension helpers: writing a whole array, wrapping a stream through lbuju.jaasi, and
 * turning a readable stream into a chunk source. hdmei and felko return the stream itself when it
 * already implements the requested chunk interface. Otherwise they wrap it in StreamChunker, which
 * delivers data in buffers of bufferSize bytes either to a synchronous callback or to an
 * asynchronous one.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace przdo
{
	internal static class pikbn
	{
		public const string huxwi = "Stream is not readable.";

		public static void gkpzh(this Stream dst, byte[] data)
		{
			dst.Write(data, 0, data.Length);
		}

		public static Stream tldek(this Stream src)
		{
			return lbuju.jaasi(src);
		}

		public static cxjjt<byte> hdmei(this Stream stream, int bufferSize)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			if (!stream.CanRead)
			{
				throw new NotSupportedException("Stream is not readable.");
			}
			// A stream that already provides chunks is returned as-is, so no wrapper is stacked on
			// top of it.
			cxjjt<byte> chunks = stream as cxjjt<byte>;
			if (chunks == null)
			{
				chunks = new pikbn.StreamChunker(stream, bufferSize);
			}
			return chunks;
		}

		public static yaqgo<byte> felko(this Stream stream, int bufferSize)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			if (!stream.CanRead)
			{
				throw new NotSupportedException("Stream is not readable.");
			}
			yaqgo<byte> chunks = stream as yaqgo<byte>;
			if (chunks == null)
			{
				chunks = new pikbn.StreamChunker(stream, bufferSize);
			}
			return chunks;
		}

		private class StreamChunker : yaqgo<byte>, cxjjt<byte>
		{
			private readonly Stream source;

			private readonly int bufferSize;

			public StreamChunker(Stream src, int bufferSize)
			{
				this.source = src;
				this.bufferSize = bufferSize;
			}

			/// <summary>
			/// Each buffer is filled completely before the callback runs, so only the final chunk
			/// can be shorter than bufferSize. The same array is reused for every chunk, so the
			/// callback must consume the data before it returns. An empty stream produces no
			/// callback. For a 10-byte stream with bufferSize 4, the chunks are 4, 4 and 2 bytes.
			/// </summary>
			public void oqzia(Action<ArraySegment<byte>> onNextBuffer)
			{
				byte[] buffer = new byte[this.bufferSize];
				bool isCompleted = false;
				do
				{
					int offset = 0;
					int remaining = this.bufferSize;
					int total = 0;
					while (remaining > 0)
					{
						int read = this.source.Read(buffer, offset, remaining);
						if (read == 0)
						{
							isCompleted = true;
							break;
						}
						offset += read;
						remaining -= read;
						total += read;
					}
					if (total > 0)
					{
						onNextBuffer(new ArraySegment<byte>(buffer, 0, total));
					}
				}
				while (!isCompleted);
			}

			public async Task wiflc(Func<ArraySegment<byte>, object, Task> onNextBufferAsync, object state)
			{
				MemoryStream memoryStream = this.source as MemoryStream;
				ArraySegment<byte> segment;
				// When the MemoryStream's buffer is accessible, the unread part, starting at
				// Position capped at the buffer's count, is handed to hpmol.cgamn as a single
				// segment and nothing is copied.
				if (memoryStream != null && memoryStream.TryGetBuffer(out segment))
				{
					int start = (int)Math.Min(memoryStream.Position, segment.Count);
					segment = segment.Slice(start);
					await hpmol.cgamn<byte>(segment, onNextBufferAsync, state, this.bufferSize);
					return;
				}
				// Otherwise a buffer is taken from the naxma pool and returned in the finally
				// block, even if a read or a callback throws.
				byte[] buffer = naxma<byte>.xtljw.gtmhd(this.bufferSize);
				try
				{
					bool isCompleted = false;
					do
					{
						int offset = 0;
						int remaining = this.bufferSize;
						int total = 0;
						while (remaining > 0)
						{
							int read;
							// A MemoryStream whose buffer is hidden is read synchronously rather
							// than through ReadAsync.
							if (memoryStream != null)
							{
								read = memoryStream.Read(buffer, offset, remaining);
							}
							else
							{
								read = await this.source.ReadAsync(buffer, offset, remaining).ConfigureAwait(false);
							}
							if (read == 0)
							{
								isCompleted = true;
								break;
							}
							offset += read;
							remaining -= read;
							total += read;
						}
						if (total > 0)
						{
							await onNextBufferAsync(new ArraySegment<byte>(buffer, 0, total), state).ConfigureAwait(false);
						}
					}
					while (!isCompleted);
				}
				finally
				{
					naxma<byte>.xtljw.zwatu(buffer, true);
				}
			}
		}
	}
}
