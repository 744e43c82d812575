/*
 * Wraps either a stream or a byte-array segment as an IBody, exposing length, emptiness, buffering
 * and an asynchronous chunk source. A stream that is already a BufferedSourceStream serves as its
 * own source. Other streams and all segments are delivered in ChunkSize pieces.
 */
using System;
using System.IO;

namespace Rebex.Networking {
	internal class StreamBodyReader {
		const int ChunkSize = 16384;

		public static IBody FromStream(Stream stream) {
			return new StreamBody(stream);
		}

		public static IBody FromSegment(ArraySegment<byte> segment) {
			return new SegmentBody(segment);
		}

		class StreamBody : IBody {
			readonly Stream stream;

			public bool IsBuffered {get{return stream is BufferedSourceStream;}}
			public long Length {get{return stream.Length;}}
			/// <summary>
			/// Reference comparison, so only the Stream.Null instance counts as empty; other
			/// zero-length streams do not.
			/// </summary>
			public bool IsEmpty {get{return stream==Stream.Null;}}

			public IAsyncSource<byte> GetSource() => stream is BufferedSourceStream p?p:AsyncSourceFactory.FromStream(stream, ChunkSize);

			public StreamBody(Stream stream) {this.stream = stream;}
		}

		class SegmentBody : IBody, IAsyncSource<byte> {
			readonly ArraySegment<byte> segment;

			public bool IsBuffered {get{return true;}}
			public long Length {get{return segment.Count;}}
			/// <summary>
			/// Never reports empty, even for a segment whose Count is zero.
			/// </summary>
			public bool IsEmpty => false;

			public IAsyncSource<byte> GetSource() => this;

			/// <summary>
			/// Each call hands the same segment to SegmentChunker, so the body can be enumerated
			/// repeatedly.
			/// </summary>
			System.Threading.Tasks.Task IAsyncSource<byte>.ForEachChunkAsync(System.Func<ArraySegment<byte>,object,System.Threading.Tasks.Task> handler,
				object state) => SegmentChunker.ForEachChunkAsync(segment, handler, state, ChunkSize);

			public SegmentBody(ArraySegment<byte> segment) {this.segment = segment;}
		}
	}
}
