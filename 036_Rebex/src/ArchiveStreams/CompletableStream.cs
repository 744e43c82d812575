/*
 * Wraps a stream and publicly exposes the base class's completion step.
 */
namespace ArchiveStreams
{
	internal sealed class CompletableStream : StreamWrapperBase
	{
		public CompletableStream(System.IO.Stream underlying) : base(underlying, false)
		{
		}

		public void Complete()
		{
			base.CompleteCore();
		}
	}
}
