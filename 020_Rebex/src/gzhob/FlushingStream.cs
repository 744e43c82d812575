/*
 * Wraps a stream through yerlx and, whenever bgjcl runs, flushes the wrapped stream, if there is
 * one, before the base step runs.
 */
using System.IO;

namespace gzhob
{
	internal sealed class FlushingStream : yerlx
	{
		public FlushingStream(Stream target) : base(target, true)
		{
		}

		protected override void bgjcl()
		{
			Stream stream = base.nhvnn();
			if (stream != null)
			{
				stream.Flush();
			}
			base.bgjcl();
		}
	}
}
