namespace sjqkt
{
	/// <summary>
	/// Represents a state of Compressor.
	/// </summary>
	internal enum qvois
	{
		/// <summary>
		/// Idle state: the worker accepts input.
		/// </summary>
		lhrbc,

		/// <summary>
		/// The compressor is compressing the data, cannot accept any more input/flush
		/// commands. (SetInput, Flush)
		/// </summary>
		sumsl,

		/// <summary>
		/// Compression finished successfully, and the underlying buffers have been sent.
		/// </summary>
		lncqx
	}
}
