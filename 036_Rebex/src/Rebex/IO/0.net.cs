/*
 * Wraps a given stream read-only; Unwrap hands release to the base class.
 */
namespace Rebex.IO
{
	internal sealed class PartialStream : WrappedReadOnlyStream
	{
		public PartialStream(System.IO.Stream baseStream) : base(baseStream, false)
		{
		}
		
		public void Unwrap()
		{
			base.ReleaseStream();
		}
	}
}
