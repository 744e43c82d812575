using System.IO;

namespace Rebex.Security
{
	/// <summary>
	/// Stream wrapper that only flushes the underlying stream when disposed
	/// </summary>
	internal class FlushOnDisposeStream : Rebex.IO.WXS
	{
		private bool disposed;

		public FlushOnDisposeStream(Stream output)
			: base(output)
		{

		}

		/// <summary>
		/// Flush the underlying stream without closing it
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Flushes once on the first explicit dispose and never closes the wrapped stream.
			if (disposing)
			{
				if (!this.disposed)
				{
					this.O.Flush();
				}
			}
			this.disposed = true;
		}
	}
}
