/*
 * Supplies a product descriptor, reads a whole stream into a string, and copies written text to a
 * second writer. StreamTextReader collects stream bytes into a growing list of arrays obtained
 * through Rent, then joins and decodes them in one step when the stream ends. Dispose and the end
 * of a read coordinate through the two awpeu fields and ReturnBuffers, so the arrays are handed
 * back at most once. TeeTextWriter forwards every write, flush and close to an inner StreamWriter
 * and to an optional copy writer.
 */
using rpolm;

namespace rpolm {
internal static class ProductInfoProvider {
	public static ppkkm GetProductInfo() {
		return new ppkkm((shtyw)67108864, "Graph", 9820, "8.0.9820", ".NET 6", (cfnbk)1);
	}
}
internal class StreamTextReader: System.IDisposable {
	/// <summary>
	/// Requested chunk size; Decode counts the actual array lengths, so longer arrays are still
	/// handled correctly.
	/// </summary>
	private const int ChunkSize = 4096;
	private readonly System.Text.Encoding encoding;
	private readonly awpeu disposed, reading;
	/// <summary>
	/// Set to null by ReturnBuffers, after which the arrays must not be touched.
	/// </summary>
	private System.Collections.Generic.List<byte[]> buffers;

	public StreamTextReader(System.Text.Encoding encoding = null) {
		this.encoding = encoding ?? Rebex.EncodingTools.UTF8;
		buffers = new System.Collections.Generic.List<byte[]>();
		disposed = new awpeu();
		reading = new awpeu();
	}

	private void CheckDisposed() {
		if (disposed.imbql)
			throw new System.ObjectDisposedException(GetType().Name);
	}

	/// <summary>
	/// Reads stream to the end and returns the content as a <see cref="System.String"/>.
	/// </summary>
	/// <param name="stream">The stream to be read.</param>
	/// <returns>
	/// The content of <paramref name="stream"/> as a <see cref="System.String"/>.
	/// </returns>
	public async System.Threading.Tasks.Task<string> ReadToEndAsync(System.IO.Stream stream) {
		// bufferIndex is the chunk being filled and offset is the next free byte in it; a chunk is
		// left only when it is completely full, so all earlier chunks are full.
		int bufferIndex = 0, offset = 0;
		byte[] buffer;

		reading.ldmra();
		try {
			while (true) {
				CheckDisposed();
				if (bufferIndex == buffers.Count)
					buffers.Add(zraxg<byte>.zjpve.Rent(ChunkSize));

				buffer = buffers[bufferIndex];

				int read = await stream.ReadAsync(buffer, offset, buffer.Length - offset).ConfigureAwait(false);

				// A read of zero ends the stream. With 4096-byte arrays and 5000 bytes of input,
				// the first chunk fills, bufferIndex becomes 1, the second chunk gets 904, and the
				// result is Decode(1, 904).
				if (read <= 0) {
					return Decode(bufferIndex, offset);
				} else {
					offset += read;
					if (offset >= buffer.Length) {
						offset = 0;
						bufferIndex++;
					}
				}

				buffer = null;
			}
		} finally {
			reading.azovs();
			if (disposed.imbql) {
				// The object has been disposed while waiting for async stream read.
				// The pooled arrays needs to be returned.
				ReturnBuffers();
			}
		}
	}

	private string Decode(int fullBuffers, int lastLength) {
		// A single partly filled chunk, including an empty stream where lastLength is 0, is
		// decoded directly without joining.
		if (fullBuffers == 0)
			return encoding.GetString(buffers[0], 0, lastLength);

		long total = 0;
		for (int i = 0; i < fullBuffers; i++) {
			total += buffers[i].Length;
		}
		total += lastLength;
		// The sum is kept in a long so a total past int.MaxValue is caught instead of wrapping.
		if (total > int.MaxValue)
			throw new System.InvalidOperationException("Data too long.");

		byte[] joined = zraxg<byte>.zjpve.Rent((int) total);

		try {
			int position = 0;
			for (int i = 0; i < fullBuffers; i++) {
				System.Array.Copy(buffers[i], 0, joined, position, buffers[i].Length);
				position += buffers[i].Length;
			}
			if (lastLength > 0) {
				System.Array.Copy(buffers[fullBuffers], 0, joined, position, lastLength);
				position += lastLength;
			}

			// Decoding the joined bytes keeps characters whose bytes straddle a chunk boundary
			// intact.
			return encoding.GetString(joined, 0, position);
		}
		finally {
			zraxg<byte>.zjpve.Return(joined, true);
		}
	}

	private void ReturnBuffers() {
		// Exchange gives the list to only one caller, so Dispose and the end of a read cannot both
		// return the same arrays.
		var pooled = System.Threading.Interlocked.Exchange(ref buffers, null);
		if (pooled == null)
			return;

		for (int i = 0; i < pooled.Count; i++) {
			zraxg<byte>.zjpve.Return(pooled[i], true);
		}
		pooled.Clear();
	}

	public void Dispose() {
		if (!disposed.ldmra())
			return;

		// Otherwise the finally block in ReadToEndAsync returns them once the read ends.
		if (reading.qcuph) {
			// If there is no read operation in progress we can return the buffer to the pool right now.
			// No need to wait until the end of the read operation.
			ReturnBuffers();
		}
	}
}
internal class TeeTextWriter: System.IO.TextWriter {
	private System.IO.StreamWriter writer;
	private System.IO.TextWriter copyWriter;
	private System.Text.Encoding encoding;
	public override System.Text.Encoding Encoding {
		get {
			return encoding;
		}
	}

	public TeeTextWriter(System.IO.Stream stream, System.Text.Encoding encoding, System.IO.TextWriter copyWriter) : base() {
		writer = new System.IO.StreamWriter(stream, encoding);
		this.encoding = encoding;
		this.copyWriter = copyWriter;
	}

	public override void Flush() {
		writer.Flush();
		if (copyWriter != null) {
			copyWriter.Flush();
		}
	}

	public override void Write(char value) {
		writer.Write(value);
		if (copyWriter != null) {
			copyWriter.Write(value);
		}
	}

	public override void Write(char[] buffer, int index, int count) {
		writer.Write(buffer, index, count);
		if (copyWriter != null) {
			copyWriter.Write(buffer, index, count);
		}
	}

	public override void Write(string value) {
		writer.Write(value);
		if (copyWriter != null) {
			copyWriter.Write(value);
		}
	}

	protected override void Dispose(bool disposing) {
		if (disposing) {
			// Closing the StreamWriter also closes the stream passed to the constructor, and the
			// copy writer is closed too, so neither remains usable by its owner.
			writer.Close();
			if (copyWriter != null) {
				copyWriter.Close();
			}
		}
	}
}
}
