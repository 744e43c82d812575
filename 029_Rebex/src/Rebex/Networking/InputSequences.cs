/*
 * Wraps a stream or an array segment as an input sequence that reports its length, emptiness and
 * splittability, and gives a byte data view of all its contents. Arrays act as their own view;
 * streams get a paged view unless they are already an UncachedMemoryStream.
 */
using System;
using System.IO;

namespace Rebex.Networking
{
	internal class InputSequences
	{
		/// <summary>
		/// 16384 bytes, used both as the stream page size and as the chunk size for array touches.
		/// </summary>
		private const int DefaultPageSize = 0x4000;

		public static IInputSequence OfStream(Stream stream) =>
			new StreamInputSequence(stream);

		public static IInputSequence OfArray(ArraySegment<byte> data) =>
			new ArrayInputSequence(data);

		private class StreamInputSequence : IInputSequence
		{
			private readonly Stream stream;

			public bool IsSplittable => this.stream is UncachedMemoryStream;

			public long Length => this.stream.Length;

			/// <summary>
			/// Only the Stream.Null instance counts as empty, so a zero-length stream still reports
			/// false.
			/// </summary>
			public bool IsEmpty => this.stream == Stream.Null;

			public IDataView<byte> GetAll()
			{
				// A stream that is already a data view is returned as it is.
				if (this.stream is UncachedMemoryStream view)
					return view;

				// Use a paged view of the stream.
				return DataView.OfStream(this.stream, DefaultPageSize);
			}

			public StreamInputSequence(Stream stream) =>
				this.stream = stream;
		}

		private class ArrayInputSequence : IInputSequence, IDataView<byte>
		{
			private readonly ArraySegment<byte> data;

			public bool IsSplittable => true;

			public long Length => this.data.Count;

			/// <summary>
			/// Reports false even for a segment whose Count is zero.
			/// </summary>
			public bool IsEmpty => false;

			public IDataView<byte> GetAll() => this;

			TouchResult IDataView<byte>.Touch(
				Func<ArraySegment<byte>, object, TouchResult> action, object context) =>
				ArrayView.TouchChunk<byte>(this.data, action, context, DefaultPageSize);

			public ArrayInputSequence(ArraySegment<byte> data) =>
				this.data = data;
		}
	}
}
