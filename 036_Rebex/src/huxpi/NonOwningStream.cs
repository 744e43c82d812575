/*
 * Wraps a stream through pdixk with its flag set to false, and Finish calls the base adghv.
 */
using System.IO;

namespace huxpi
{
	internal sealed class NonOwningStream : pdixk
	{
		public NonOwningStream(Stream stream) : base(stream, false)
		{
		}

		public void Finish() => base.adghv();
	}
}
