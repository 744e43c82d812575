namespace Rebex
{
	/// <summary>
	/// A utility class used for helping with stream manipulation and implementation.
	/// </summary>
	internal abstract class StreamExt : System.IO.Stream
	{
		/// <summary>
		/// Called when the stream is being closed, before the Close() method returns.
		/// </summary>
		protected virtual void OnClosing()
		{
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="System.IO.Stream"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// OnClosing runs only on explicit Close or Dispose, never from a finalizer, and always
			// before the base stream releases its resources.
			if (disposing)
				OnClosing();

			base.Dispose(disposing);
		}
	}
}
