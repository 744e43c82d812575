// Written from its callers (ulbjz.ImportKey, mqewh): one entry of a CNG parameter list (NCryptBuffer/BCryptBuffer).
using System;
using System.Text;

namespace przdo
{
	/// <summary>
	/// A parameter list entry: its buffer type and its value. hdkeu lays the entries out in native memory.
	/// </summary>
	internal readonly struct pxgnu
	{
		private readonly ubmwx.sahra type;
		private readonly object value;

		public pxgnu(ubmwx.sahra type, object value)
		{
			this.type = type;
			this.value = value;
		}

		public ubmwx.sahra BufferType => type;

		/// <summary>
		/// The bytes CNG reads from the entry: a string as null-terminated UTF-16, an integer as its
		/// 4 little-endian bytes, a byte array as it is, nothing for null.
		/// </summary>
		public byte[] GetBytes()
		{
			switch (value)
			{
				case null:
					return new byte[0];
				case byte[] bytes:
					return bytes;
				case string text:
					return Encoding.Unicode.GetBytes(text + "\0");
				case int number:
					return BitConverter.GetBytes(number);
				case uint number:
					return BitConverter.GetBytes(number);
				default:
					throw new NotSupportedException(value.GetType().FullName);
			}
		}
	}
}
