namespace Rebex.Net
{
	// Represents a fragment of data
	// http://isi.edu/in-notes/rfc2246.txt
	// 6.2.1. Fragmentation
	internal abstract class Fragment
	{
		/// <summary>
		/// Record content type, set once at construction.
		/// </summary>
		private ContentType _contentType;

		// fragment length
		public abstract int Length { get; }

		// get the full fragment as an array
		public byte[] ToArray()
		{
			// The buffer length comes from Length, so CopyTo must write exactly Length bytes.
			byte[] buffer = new byte[Length];
			CopyTo(buffer, 0);
			return buffer;
		}

		// copy fragment content into a buffer
		public abstract void CopyTo(byte[] array, int index);

		// fragment type
		public ContentType ContentType
		{
			get { return this._contentType; }
		}

		// construct new fragment
		public Fragment(ContentType contentType)
		{
			this._contentType = contentType;
		}
	}
}
