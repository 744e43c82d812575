/*
 * Wraps an output stream in the ilspf base class and exposes its mmwzl call as Complete.
 */
using System.IO;

#pragma warning disable 1591
#pragma warning disable 0419

namespace ojxzz
{
	internal sealed class ZipStreamWriter : ilspf
	{
		public ZipStreamWriter(Stream output)
			: base(output, false)
		{
		}

		public void Complete()
		{
			base.mmwzl();
		}
	}
}
#pragma warning restore 1591
