/*
 * Wraps a stream and makes the base class's completion step publicly callable.
 */
using System.IO;
namespace Internal
{
	internal sealed class SealedStreamWrapper : StreamWrapper
	{
		public SealedStreamWrapper(Stream stream) : base(stream, false)
		{
		}
		public void Complete()
		{
			base.CompleteCore();
		}
	}
}
