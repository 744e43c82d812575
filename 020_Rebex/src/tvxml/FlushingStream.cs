/*
 * Wraps a stream as a jazfk, and its xodxv override flushes the wrapped stream before running the
 * base xodxv.
 */
using System.IO;
using jazfk = gxmkg.uqtod;

namespace tvxml
{
	internal sealed class FlushingStream : jazfk
	{
		public FlushingStream(Stream stream) : base(stream, true)
		{
		}
		protected override void xodxv()
		{
			Stream inner = this.eoqot();
			if (inner != null)
			{
				inner.Flush();
			}
			base.xodxv();
		}
	}
}
