namespace Rebex.Net
{
	/// <summary>
	/// Defines a sequentially read-only stream.
	/// </summary>
	interface IScpSequentialReadStream
	{
		/// <summary>
		/// When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
		/// </summary>
		int Read(byte[] buffer, int offset, int cb);
	}
}
