using System.IO;

namespace gxmkg
{
	/// <summary>
	/// Wrapped stream with a work buffer for the fixed-size values that derived readers and
	/// writers take apart and put together.
	/// </summary>
	internal class obtoh : uqtod
	{
		/// <summary>
		/// Work buffer; derived classes size it and may grow it.
		/// </summary>
		protected byte[] workBuffer;

		protected obtoh(Stream baseStream, bool leaveOpen)
			: base(baseStream, leaveOpen)
		{
		}

		/// <summary>
		/// Bytes left between the position and the end.
		/// </summary>
		public long Remaining
		{
			get { return Length - Position; }
		}

		/// <summary>
		/// Reads up to count bytes, as many as the stream still holds; returns how many were read.
		/// </summary>
		protected int ReadUpTo(byte[] buffer, int offset, int count)
		{
			int total = 0;
			while (total < count)
			{
				int n = Read(buffer, offset + total, count - total);
				if (n <= 0)
					break;
				total += n;
			}
			return total;
		}

		/// <summary>
		/// Reads exactly count bytes; a stream that ends before is an error.
		/// </summary>
		public void ReadFully(byte[] buffer, int offset, int count)
		{
			if (ReadUpTo(buffer, offset, count) != count)
				throw new EndOfStreamException("Unexpected end of stream.");
		}

		/// <summary>
		/// Reads exactly count bytes into the work buffer.
		/// </summary>
		protected void FillWorkBuffer(int count)
		{
			ReadFully(workBuffer, 0, count);
		}
	}
}
