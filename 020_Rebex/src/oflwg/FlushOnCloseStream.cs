/*
 * Flushes the wrapped stream, when one is set, before running the base yvqni step.
 */
namespace oflwg;

using System.IO;

internal class FlushOnCloseStream : dhkym
{
	public FlushOnCloseStream(Stream stream)
		: base(stream, true)
	{
	}

	protected override void yvqni()
	{
		Stream stream = base.kwoxc;
		if (stream != null)
		{
			stream.Flush();
		}
		base.yvqni();
	}
}
