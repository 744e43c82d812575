using System;
using System.IO;

namespace swhhl
{

	/// <summary>
	/// Common <see cref="Stream"/> related functions.
	/// </summary>
	[nrxir]
	internal static class mudti
	{
		#region Constants

		public const string hylsr = "Stream is not readable.";
		public const string wrrmf = "Stream is not writable.";
		public const int ujevb = 65536;

		#endregion

		#region Stream-to-Stream operations

		/// <summary>
		/// Copies the contents of one stream into another.
		/// Source stream must be readable and dest. stream must be writable.
		/// </summary>
		[nrxir]
		public static void oiwue(Stream source, Stream destination)
		{
			zsdrw(source, destination, ujevb);
		}

		/// <summary>
		/// Copies the contents of one stream into another.
		/// Source stream must be readable and dest. stream must be writable.
		/// </summary>
		[nrxir]
		public static void zsdrw(Stream source, Stream destination, int bufferSize)
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));
			if (destination == null)
				throw new ArgumentNullException(nameof(destination));
			if (!source.CanRead)
				throw new NotSupportedException(hylsr);
			if (!destination.CanWrite)
				throw new NotSupportedException(wrrmf);

			byte[] buffer = new byte[bufferSize];
			int count;
			// Read returns 0 only at end of stream, so a short read does not stop the copy early.
			while ((count = source.Read(buffer, 0, buffer.Length)) != 0) {
				destination.Write(buffer, 0, count);
			}
		}

		#endregion

		#region Stream-to-Array operations

		/// <summary>
		/// Writes entire array to the destination stream.
		/// </summary>
		[nrxir]
		public static void rfdzd(Stream destination, byte[] buffer)
		{
			destination.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Writes whole part of array to the destination stream.
		/// </summary>
		[nrxir]
		public static void udgce(Stream destination, byte[] buffer, int offset, int count)
		{
			long tmp = 0;
			tnpod.mwjiq(destination, buffer, offset, count, ref tmp);
		}

		#endregion

		#region Asynchronous operations

		/// <summary>
		/// Copies the contents of one stream into another.
		/// Source stream must be readable and destination stream must be writable.
		/// </summary>
		[nrxir]
		public static smsua uxmrb(Stream source, Stream destination)
		{
			return lxxtb(source, destination, zcciv.omdnp, false);
		}

		/// <summary>
		/// Copies the contents of one stream into another.
		/// Source stream must be readable and destination stream must be writable.
		/// </summary>
		[nrxir]
		public static smsua szdqg(Stream source, Stream destination, bool leaveOpened)
		{
			return lxxtb(source, destination, zcciv.omdnp, leaveOpened);
		}

		/// <summary>
		/// Copies the contents of one stream into another.
		/// Source stream must be readable and destination stream must be writable.
		/// </summary>
		[nrxir]
		public static smsua homyq(Stream source, Stream destination, zcciv ct)
		{
			return lxxtb(source, destination, ct, false);
		}

		/// <summary>
		/// Copies the contents of one stream into another.
		/// Source stream must be readable and destination stream must be writable.
		/// </summary>
		[nrxir]
		public static async smsua lxxtb(Stream source, Stream destination, zcciv ct, bool leaveOpened)
		{
			ct.mjurh();
			// The pooled buffer is used only when leaveOpened is true and is returned to the pool
			// in the finally block; otherwise a fresh 8192-byte array is made.
			var buffer = leaveOpened ? vdhya<byte>.vxsaj.gbnjk(8192) : new byte[8192];

			try {
				while (true) {
					int read = await fchnm.jpucs<int>(bsoht.klmqr(source, buffer, 0, buffer.Length, ct), false);

					// A zero or negative read count ends the copy; an empty source writes nothing.
					if (read <= 0)
						break;

					// Cancellation is checked between the read and the write, so a cancelled copy
					// may stop after reading a block it never writes.
					ct.mjurh();
					await fchnm.xbnse(bsoht.ouobt(destination, buffer, 0, read, ct), false);

					ct.mjurh();
				}
			} finally {
				if (leaveOpened)
					vdhya<byte>.vxsaj.yisxw(buffer, true);
			}
		}

		#endregion

		#region StreamAdapters operations

		/// <summary>
		/// Makes MemoryStream (or any existing stream) non-disposable.
		/// </summary>
		[nrxir]
		public static Stream wyqzr(Stream stream)
		{
			return doktm.akjem(stream);
		}

		/// <summary>
		/// Creates segmented asynchronous reader for faster data processing.
		/// </summary>
		[nrxir]
		public static klpkq<byte> kyjwo(Stream stream, int bufferSize)
		{
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));
			if (!stream.CanRead)
				throw new NotSupportedException(hylsr);

			// A stream that already implements the segmented reader is returned as is instead of
			// being wrapped.
			return stream as klpkq<byte> ?? new SegmentedStreamReader(stream, bufferSize);
		}

		#endregion

//-----------------------------------------------------------------------------
		class SegmentedStreamReader : klpkq<byte>
		{

			private readonly Stream sourceStream;
			private readonly int segmentSize;

			public SegmentedStreamReader(Stream stream, int bufferSize)
			{
				sourceStream = stream;
				segmentSize = bufferSize;
			}

			public async smsua jdvlg(jfpio<ArraySegment<byte>, object, smsua> callback, object state)
			{
				var memoryStream = sourceStream as MemoryStream;
				var buffer = pnotw<byte>.ltewr.gbnjk(segmentSize);
				try {
					var endOfStream = false;

					do {
						var offset = 0;
						var remaining = segmentSize;
						var total = 0;

						// Each segment is filled completely before the callback runs, so only the
						// final segment can be shorter than segmentSize; for example, a 10-byte
						// source with segmentSize 4 gives segments of 4, 4 and 2.
						while (remaining > 0) {
							int d;
							if (memoryStream != null) {
								// A MemoryStream is read synchronously, which avoids an await for
								// data that is already in memory.
								d = memoryStream.Read(buffer, offset, remaining);
							} else {
								d = await fchnm.jpucs<int>(bsoht.gonxb(sourceStream, buffer, offset, remaining), false);
							}
							if (d == 0) {
								endOfStream = true;
								break;
							}
							offset += d;
							remaining -= d;
							total += d;
						}

						// When the source ends exactly on a segment boundary, the last pass reads
						// nothing and the callback is not called with an empty segment.
						if (total > 0) {
							await fchnm.xbnse(callback.Invoke(new ArraySegment<byte>(buffer, 0, total), state), false);
						}
					} while (!endOfStream);

				} finally {
					if (buffer != null)
						pnotw<byte>.ltewr.yisxw(buffer, true);
				}
			}
		}

//-----------------------------------------------------------------------------
	}

}
