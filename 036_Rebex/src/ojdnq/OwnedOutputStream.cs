/*
 * Wraps an output stream with leaveOpen false, and Finish calls the base rnpfn.
 */
using System.IO;

namespace ojdnq
{
	internal sealed class OwnedOutputStream : wnxty
	{
		public OwnedOutputStream(Stream output)
			: base(output, leaveOpen: false)
		{
		}

		public void Finish()
		{
			base.rnpfn();
		}
	}
}
