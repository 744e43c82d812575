/*
 * Wraps a stream in dckaq; Complete just calls the base xgpjo.
 */
using System.IO;

namespace kbjce
{
	internal sealed class OwnedStreamWrapper : dckaq
	{
		public OwnedStreamWrapper(Stream stream) : base(stream, false)
		{
		}

		public void Complete()
		{
			base.xgpjo();
		}
	}
}
