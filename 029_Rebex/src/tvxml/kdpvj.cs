/*
 * Wraps either a stream or a byte segment as a rypux, so callers can read its length and emptiness
 * and get a vzjxe<byte> from bdaya. A stream that already implements ifzml is returned as is; any
 * other stream goes through dejto.fvgzk with the 16384-byte BufferSize. A buffer acts as its own
 * vzjxe<byte> and hands its segment to ssqqy.nerlw.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex;

namespace tvxml
{
	internal class kdpvj
	{
		private const int BufferSize = 16384;

		public static rypux peuco(Stream stream)
		{
			// wrap the stream
			return new StreamSource(stream);
		}

		public static rypux reryo(ArraySegment<byte> buffer)
		{
			// wrap the buffer
			return new BufferSource(buffer);
		}

		private class StreamSource : rypux
		{
			public bool dixcq
			{
				get
				{
					return stream is ifzml;
				}
			}

			public long zvkpv
			{
				get
				{
					return stream.Length;
				}
			}

			public bool gyzba
			{
				get
				{
					// Only the Stream.Null instance counts as empty; a stream of zero length still
					// returns false.
					return stream == Stream.Null;
				}
			}

			public vzjxe<byte> bdaya()
			{
				return (stream as ifzml) ?? dejto.fvgzk(stream, BufferSize);
			}

			private readonly Stream stream;

			public StreamSource(Stream stream)
			{
				this.stream = stream;
			}
		}


		private class BufferSource : rypux, vzjxe<byte>
		{
			public bool dixcq
			{
				get
				{
					return true;
				}
			}

			public long zvkpv
			{
				get
				{
					return buffer.Count;
				}
			}

			public bool gyzba
			{
				get
				{
					// Returns false even when the segment's Count is zero.
					return false;
				}
			}

			public vzjxe<byte> bdaya()
			{
				return this;
			}

			Task vzjxe<byte>.cxmyl(Func<ArraySegment<byte>, object, Task> callback, object state)
			{
				return ssqqy.nerlw(buffer, callback, state, BufferSize);
			}

			private readonly ArraySegment<byte> buffer;

			public BufferSource(ArraySegment<byte> buffer)
			{
				this.buffer = buffer;
			}
		}
	}
}
