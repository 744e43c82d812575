using System.IO;

namespace gxmkg
{
	/// <summary>
	/// The inner stream of a compression stream: closing it closes the inner stream, and flsmz
	/// throws once it is closed, so each member of the compression stream checks it first.
	/// </summary>
	internal sealed class dkugg : uqtod
	{
		public dkugg(Stream inner)
			: base(inner, false)
		{
		}

		public void flsmz()
		{
			ThrowIfClosed();
		}
	}
}
