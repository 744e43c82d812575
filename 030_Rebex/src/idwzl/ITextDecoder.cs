using System.Text;

namespace idwzl
{
	/// <summary>
	/// Incremental byte-to-char decoder. Bytes are appended, then characters are read out.
	/// </summary>
	internal interface ITextDecoder
	{
		bool HasData { get; }
		bool IsComplete { get; }

		int Available { get; }

		/// <summary>
		/// Returns the byte at the given index as an int.
		/// </summary>
		int PeekByte(int index);

		int Write(byte[] data, int offset, int byteCount);

		void Append(byte[] data, int offset, int byteCount);

		/// <param name="c">The output character.</param>
		/// <param name="bytesNeeded">Number of bytes needed for the character.</param>
		bool TryReadChar(out char c, out int bytesNeeded);

		/// <summary>
		/// Null when no byte is available.
		/// </summary>
		int? LastByte { get; }

		void Reset();

		/// <summary>
		/// Tries to flush pending data and returns whether it succeeded.
		/// </summary>
		bool TryFlush();

		System.Text.Encoding Encoding { get; }
	}
}
