/*
 * Wraps a stream in xobhd with false as its second argument, exposing monig() through hlsat.
 */
using System.IO;

namespace idwzl
{
	internal sealed class zeznl : xobhd
	{
		public zeznl(Stream inner)
			: base(inner, false)
		{
		}

		public void hlsat()
		{
			this.monig();
		}
	}
}
