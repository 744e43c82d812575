using System.IO;

namespace Rebex.IO
{
	/// <summary>
	/// A wrapper around 'inner' stream that prevents Dispose() call on the 'inner' stream.
	/// All other calls are performed on the inner stream.
	/// </summary>
	internal class UnclosableStream : WrapperStream
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UnclosableStream"/> class.
		/// </summary>
		/// <param name="inner">The inner.</param>
		public UnclosableStream(Stream inner)
			: base(inner)
		{
		}

		/// <summary>
		/// Does nothing, so the inner stream stays open.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
		}
	}
}
