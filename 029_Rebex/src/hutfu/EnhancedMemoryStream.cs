using System;
using System.Linq;

namespace hutfu {
	/// <summary>
	/// Provides a <see cref="System.IO.MemoryStream"/> that avoids unnecessary data copies.
	/// </summary>
	internal class EnhancedMemoryStream : System.IO.MemoryStream {
		/// <summary>
		/// Creates a new instance of <see cref="EnhancedMemoryStream"/> class.
		/// </summary>
		public EnhancedMemoryStream() :
			base() {
		}

		/// <summary>
		/// Creates a new instance of <see cref="EnhancedMemoryStream"/> class.
		/// </summary>
		public EnhancedMemoryStream(int capacity) :
			base(capacity) {
		}

        /// <summary>
        /// Gets the byte at the specified position of the internal buffer.
        /// </summary>
        /// <param name="i">Position.</param>
		public byte this[int i] {
			get { return base.GetBuffer()[i]; }
		}

        /// <summary>
        /// Removes first N bytes of the buffer.
        /// </summary>
        /// <param name="count">Number of bytes to remove.</param>
		public void RemoveFirst(int count) {
			if (count < 0)
				throw new ArgumentException();

			if (count > this.Length)
				throw new ArgumentException();

			int newLength = (int)this.Length - count;
			if (newLength == 0) {
				this.SetLength(0);
				return;
			}

			byte[] tmp = base.GetBuffer();
			Array.Copy(tmp, count, tmp, 0, newLength);
			base.SetLength(newLength);
		}

        /// <summary>
        /// Returns a subset of data from the buffer.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="count">Count</param>
        /// <returns>New byte array with data.</returns>
		public byte[] GetBytes(int index, int count) {
			if (index + count > this.Length)
				throw new ArgumentException();

			byte[] tmp = base.GetBuffer();
			byte[] buf = new byte[count];
			Array.Copy(tmp, index, buf, 0, count);
			return buf;
		}

        /// <summary>
        /// Clears the stream.
        /// </summary>
		public void Clear() {
			SetLength(0);
		}
	}
}
