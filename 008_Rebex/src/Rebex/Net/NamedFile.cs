using System.IO;

namespace Rebex.Net
{
	/// <summary>
	/// NamedFile class. This is a simple class that wraps a stream.
	/// </summary>
	internal class NamedFile
	{
		public readonly Stream Stream;
		public readonly bool Close;
		public int Handle;
		public bool Opened;

		public NamedFile(Stream stream, bool close)
		{
			this.Stream = stream;
			this.Close = close;
			this.Handle = -1;
		}
	}
}
