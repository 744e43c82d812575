/*
 * Wraps a stream in the base class and runs the optional closeAction callback right after base.GF
 * completes.
 */
using System.IO;

namespace Rebex.Net
{
	class UnclosableOutputStream : Rebex.IO.JV
	{
		private YI closeAction;

		public UnclosableOutputStream(Stream stream, YI closeAction)
			:
			base(stream)
		{
			this.closeAction = closeAction;
		}

		protected override void GF()
		{
			base.GF();
			if (closeAction != null)
				closeAction();
		}
	}
}
