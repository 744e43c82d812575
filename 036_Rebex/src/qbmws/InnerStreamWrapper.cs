/*
 * Wraps a stream in kzdpu, passing false, and exposes wthia publicly as Complete.
 */
using System.IO;


namespace qbmws
{
   internal sealed class InnerStreamWrapper : kzdpu
	{
		public InnerStreamWrapper(System.IO.Stream stream)
			: base(stream, false)
		{
		}
		public void Complete()
		{
			base.wthia();
		}
	}


}
