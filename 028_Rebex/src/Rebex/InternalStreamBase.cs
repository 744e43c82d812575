using System.IO;


namespace Rebex
{
	/// <summary type="class">
	/// Base class for internal streams.
	/// </summary>
	internal abstract class InternalStreamBase : Stream
	{
		protected InternalStreamBase()
		{
		}

		/// <summary>
		/// Called upon disposal of the stream.
		/// </summary>
		protected virtual void OnDispose()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Runs only on explicit disposal, not finalization, and before the base stream is
				// closed.
				OnDispose();
			}

			base.Dispose(disposing);
		}
	}
}
