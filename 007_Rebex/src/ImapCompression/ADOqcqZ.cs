namespace ImapCompression
{
	/// <summary>
	/// Shared contract of the compressor and decompressor: set input, then read output while State
	/// is MoreOutput.
	/// </summary>
	internal interface ICompressionEngine
	{
		/// <summary>
		/// Gets current deflate state.
		/// </summary>
		/// <value>Current deflate state.</value>
		ProcessingState State { get; }

		/// <summary>
		/// Sets input for the incremental operation.
		/// </summary>
		void SetInput(byte[] input, int inputIndex, int inputCount, FlushType flush);

		/// <summary>
		/// Reads processed bytes to a specified buffer.
		/// </summary>
		/// <param name="buffer">Receives processed data.</param>
		/// <param name="offset">The location in buffer at which to begin writing.</param>
		/// <param name="count">The maximum number of bytes to be written to the buffer.</param>
		/// <returns>Number of bytes written to the output buffer.</returns>
		int ReadOutput(byte[] buffer, int offset, int count);

		/// <summary>
		/// Ends the processing.
		/// </summary>
		/// <returns>Number of bytes remaining in the internal buffer.</returns>
		int End();
	}

	/// <summary>
	/// Represents the available inflate/deflate state.
	/// </summary>
	internal enum ProcessingState
	{
		/// <summary>
		/// Processing finished.
		/// </summary>
		Finish = 3,
		/// <summary>
		/// New input pending.
		/// </summary>
		NewInput = 1,
		/// <summary>
		/// More output pending.
		/// </summary>
		MoreOutput = 2,
	}
}
