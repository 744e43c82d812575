/*
 * Wraps a stream, and in the axqqn override flushes the stream returned by fwucp, if it is not
 * null, before running the base axqqn.
 */
using System.IO;

namespace alvodor
{
	/// <summary>
	/// Flushes stream during close
	/// </summary>
	internal sealed class FlushingStream : pjucf
	{
		public FlushingStream(Stream inner)
			: base(inner, true)
		{
		}

		protected override void axqqn()
		{
			Stream stream = fwucp();

			if (stream != null)
			{
				stream.Flush();
			}

			base.axqqn();
		}
	}
}
