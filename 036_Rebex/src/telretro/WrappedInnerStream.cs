/*
 * Wraps a given stream through the uapfm base; Complete simply calls the base nvqsj.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace telretro
{
	internal sealed class WrappedInnerStream : uapfm
	{
		public WrappedInnerStream(Stream innerStream) : base(innerStream, false)
		{
		}

		public void Complete()
		{
			base.nvqsj();
		}
	}
}
