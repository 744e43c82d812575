#nullable enable
namespace vwafo
{
	/// <summary>
	/// Represents a source of bytes.
	/// </summary>
	/// <seealso cref="vwafo.zempp"/>
	internal partial interface IByteSource : vwafo.bqymk, global::System.IDisposable
	{
		/// <summary>
		/// Copies the snapshot of the source to the specified buffer.
		/// </summary>
		/// <param name="buffer">The buffer to store the collected bytes to.</param>
		/// <param name="offset">The zero-based index within the buffer where to start copying.</param>
		/// <returns>The number of bytes copied.</returns>
		int CopyTo(byte[]? buffer, int offset);
	}
}
