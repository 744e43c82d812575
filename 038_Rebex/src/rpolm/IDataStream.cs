namespace rpolm
{
	/// <summary>
	/// Bidirectional stream that can also be closed and attached through ICloseable.
	/// </summary>
	internal interface IDataStream : ICloseable
	{
		/// <summary>
		/// Return ther remaining length to read from the source stream
		/// </summary>
		long Remaining { get; }

		/// <summary>
		/// Reads a sequence of bytes from the current stream 
		/// and advances the position within the stream by 
		/// the number of bytes read.
		/// </summary>
		/// <param name="buffer">The buffer to write data into.</param>
		/// <param name="offset">The byte offset in <paramref name="buffer"/> at which to begin writing data.</param>
		/// <param name="count">The maximum number of bytes to read.</param>
		/// <returns> The total number of bytes read into the <paramref name="buffer"/>.</returns>
		int Read(byte[] buffer, int offset, int count);

		/// <summary>
		/// Writes count bytes from buffer starting at offset.
		/// </summary>
		void Write(byte[] buffer, int offset, int count);

		/// <summary>
		/// Seek the Stream 
		/// </summary>
		/// <param name="origin">Where to begin seeking.</param>
		/// <param name="offset">The byte offset relative to <paramref name="origin"/>.</param>
		long Seek(StreamOrigin origin, long offset);

		void Flush();
	}
}
