namespace Rebex.Net.Internal
{
	/// <summary>
	/// Base for elements that know their encoded length and can write themselves to a buffer.
	/// </summary>
	internal abstract class EncodedElement
	{
		private readonly EncodingContext _context;

		public EncodedElement(EncodingContext context)
		{
			_context = context;
		}

		public abstract int Length { get; }

		public abstract void WriteTo(byte[] buffer, int offset);

		public EncodingContext Context
		{
			get { return _context; }
		}

		/// <summary>
		/// The buffer is sized from Length, so WriteTo must write no more than Length bytes.
		/// </summary>
		public byte[] ToArray()
		{
			byte[] buffer = new byte[Length];
			WriteTo(buffer, 0);
			return buffer;
		}
	}
}
