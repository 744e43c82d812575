/*
 * Reads a stream until a count is filled or input ends, and wraps a stream so it is flushed before
 * the base obwdh runs.
 */
using System.IO;

namespace xeoqy;

internal class StreamHelper
{
	internal static int ReadFully(Stream stream, byte[] buffer, int offset, int count)
	{
		int total = 0;
		int read;
		do
		{
			read = stream.Read(buffer, offset + total, count - total);
			total += read;
		}
		while (read != 0 && total != count);
		return total;
	}
}
internal sealed class FlushingOwnedStream : qcuaw
{
	public FlushingOwnedStream(Stream stream)
		: base(stream, true)
	{
	}

	protected override void obwdh()
	{
		Stream stream = wmglx;
		if (stream != null)
		{
			stream.Flush();
		}
		base.obwdh();
	}
}
