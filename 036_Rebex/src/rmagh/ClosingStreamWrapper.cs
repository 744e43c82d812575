/*
 * Wraps a stream in ftwco, passing false, and exposes blaul publicly as Finish.
 */
namespace rmagh
{
	using globl;
	using agtow;

	internal sealed class ClosingStreamWrapper : ftwco
	{
		public ClosingStreamWrapper( System.IO.Stream stream ) : base( stream, false )
		{
		}

		public void Finish()
		{
			base.blaul();
		}
	}
}
