/*
 * Treats a non-empty byte array as an endless, repeating sequence of big-endian 32-bit words.
 */
using System;

namespace swhhl
{
	internal struct emjqe
	{
		private readonly byte[] data;
		public emjqe(byte[] array)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			if (array.Length == 0)
			{
				throw new ArgumentException("Array cannot be empty");
			}
			this.data = array;
		}

		/// <summary>
		/// Gets UInt32 value from array.
		/// </summary>
		/// <param name="index">Item index.</param>
		public uint this[int index]
		{
			get
			{
				int a = index * 4;
				int b = this.data.Length;
				// Byte positions wrap modulo the array length, so with 6 bytes, index 1 reads
				// bytes 4, 5, 0, 1.
				return (uint)(this.data[(a) % b]) << 24
				       | (uint)(this.data[(a + 1) % b]) << 16
				       | (uint)(this.data[(a + 2) % b]) << 8
				       | (uint)(this.data[(a + 3) % b]);

			}
		}
	}
}
