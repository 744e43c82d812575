/*
 * Opens a file stream from stored open parameters, either at once or on first access, and can also
 * wrap a stream that already exists. qlaig hands out the stream, opening it if needed, and itcsu
 * closes it if it was opened.
 */
using System.IO;

namespace przdo
{
	internal class inkhe
	{
		private Stream openStream()
		{
			Stream stream = gcjxi.bztod(this.fileName, this.mode, this.access, this.share, this.dictionary);
			// Because this seek is relative to the current position, a stream that starts at
			// offset 0 lands at the stored position. If Seek throws, the finally block closes the
			// new stream so that the file is not left open while the exception propagates.
			if (this.position > 0L)
			{
				bool flag = false;
				try
				{
					stream.Seek(this.position, SeekOrigin.Current);
					flag = true;
				}
				finally
				{
					if (!flag)
					{
						stream.Close();
					}
				}
			}
			return stream;
		}

		public inkhe(string fileName, FileMode mode, FileAccess access, FileShare share, long position, bool lazyOpen, gcjxi.bplhz dictionary)
		{
			this.dictionary = dictionary;
			this.mode = mode;
			this.access = access;
			this.share = share;
			this.fileName = fileName;
			this.position = position;
			if (!lazyOpen)
			{
				this.stream = this.openStream();
			}
		}

		public inkhe(Stream stream)
		{
			this.stream = stream;
		}

		public Stream qlaig()
		{
			Stream stream = this.stream;
			if (stream == null)
			{
				this.stream = this.openStream();
			}
			return this.stream;
		}

		public void itcsu()
		{
			if (this.stream != null)
			{
				this.stream.Close();
			}
		}

		private readonly FileMode mode;

		private readonly FileAccess access;

		private readonly FileShare share;

		private readonly string fileName;

		private readonly long position;

		private Stream stream;

		private gcjxi.bplhz dictionary;
	}
}
