/*
 * Hands a stream and false to gfijm's constructor; Finish only calls the inherited zhtyn.
 */
using System.IO;

namespace kotiy
{
	internal sealed class OwningStreamWrapper : gfijm
	{
		public OwningStreamWrapper(Stream stream) : base(stream, false)
		{
		}

		public void Finish()
		{
			zhtyn();
		}
	}
}
