using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using CompressionFormat = Rebex.IO.Compression.Streams.CompressionFormat;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
namespace gxmkg
{
	/// <summary>
	/// A set of static helper methods.
	/// </summary>
	public static class xsnou
	{
		/// <summary>
		/// Zips the specified string.
		/// </summary>
		/// <param name="data">The data to be compressed.</param>
		/// <returns>The compressed data.</returns>
		/// <exception cref="ArgumentNullException">Exception is thrown when specified argument is <c>null</c>.</exception>
		public static byte[] ouiij(string data) { return lxezm(data, Encoding.UTF8); }
		/// <summary>
		/// Zips the specified string.
		/// </summary>
		/// <param name="data">The data to be compressed.</param>
		/// <param name="encoding">Encoding used to convert string to bytes.</param>
		/// <returns>The compressed data.</returns>
		/// <exception cref="ArgumentNullException">Exception is thrown when specified argument is <c>null</c>.</exception>
		public static byte[] lxezm(string data, System.Text.Encoding encoding)
		{
			// Null is rejected before encoding so the caller sees an ArgumentNullException naming
			// "data" rather than a failure from the encoding.
			if (data == null) throw new ArgumentNullException("data");
			return zxhew(encoding.GetBytes(data));
		}
		/// <summary>
		/// Zips the specified data.
		/// </summary>
		/// <param name="data">The data to be compressed.</param>
		/// <returns>The compressed data.</returns>
		/// <exception cref="ArgumentNullException">Exception is thrown when specified argument is <c>null</c>.</exception>
		public static byte[] zxhew(byte[] data)
		{
			if (data == null) throw new ArgumentNullException("data");
			// The compressing stream must be disposed before ToArray so its final block is flushed
			// into the memory stream; reading earlier would return truncated output.
			using (var ms = new System.IO.MemoryStream())
			{
				using (var dos = new rniuo(ms, OpenMode.Write, CompressionFormat.Zlib, CompressionMethod.Deflate))
				{
					dos.Write(data, 0, data.Length);
				}
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Unzips the specified string.
		/// </summary>
		/// <param name="data">The data that has been zipped.</param>
		/// <returns>The decompressed string.</returns>
		/// <exception cref="ArgumentNullException">Exception is thrown when specified argument is <c>null</c>.</exception>
		public static string hybek(byte[] data) { return jdpwc(data, Encoding.UTF8); }
		/// <summary>
		/// Unzips to the specified string.
		/// </summary>
		/// <param name="data">The data that has been zipped.</param>
		/// <param name="encoding">Encoding to use when converting bytes to string.</param>
		/// <returns>The decompressed data converted to string.</returns>
		/// <exception cref="ArgumentNullException">Exception is thrown when specified argument is <c>null</c>.</exception>
		public static string jdpwc(byte[] data, System.Text.Encoding encoding)
		{
			if (data == null) throw new ArgumentNullException("data");
			// An empty or fully consumed input leaves the decoder null, so the result is an empty
			// string.
			var sb = new StringBuilder();
			using (var ins = new MemoryStream(data))
			{
				using (var decompressor = new infbs(ins, OpenMode.Read, CompressionFormat.Zlib, CompressionMethod.Deflate))
				{
					var bytes = new byte[1024];
					Decoder decoder = null;
					char[] chars = null;
					while (true)
					{
						int readed = decompressor.Read(bytes, 0, bytes.Length);
						if (readed == 0) break;
						// The decoder is created lazily and kept across reads so a multi-byte
						// character split between two 1024-byte chunks is still decoded correctly.
						if (decoder == null)
						{
							decoder = encoding.GetDecoder();
							// The char buffer is sized for the worst case of a full 1024-byte
							// chunk, so every later GetChars call fits.
							chars = new char[encoding.GetMaxCharCount(bytes.Length)];
						}
						sb.Append(chars, 0, decoder.GetChars(bytes, 0, readed, chars, 0, false));
					}
					// A final flush call with no input releases any bytes the decoder still holds
					// from an incomplete trailing sequence.
					if (decoder != null)
						sb.Append(chars, 0, decoder.GetChars(bytes, 0, 0, chars, 0, true));
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Unzips the specified data.
		/// </summary>
		/// <param name="data">The data that has been zipped.</param>
		/// <returns>The decompressed data.</returns>
		/// <exception cref="ArgumentNullException">Exception is thrown when specified argument is <c>null</c>.</exception>
		public static byte[] zqtfc(byte[] data)
		{
			if (data == null) throw new ArgumentNullException("data");
			// The list starts at the compressed length as a capacity guess; it grows as needed
			// when the output is larger.
			var list = new List<byte>(data.Length);
			using (var ins = new MemoryStream(data))
			{
				using (var decompressor = new infbs(ins, OpenMode.Read, CompressionFormat.Zlib, CompressionMethod.Deflate))
				{
					var bytes = new byte[1024];
					while (true)
					{
						int readed = decompressor.Read(bytes, 0, bytes.Length);
						if (readed == 0) break;
						// A short read is copied into an exact-size array because AddRange adds
						// the whole array; after this the buffer stays small, so later reads
						// return at most that many bytes.
						if (readed < bytes.Length)
						{
							var tmp = new byte[readed];
							Buffer.BlockCopy(bytes, 0, tmp, 0, readed);
							bytes = tmp;
						}
						list.AddRange(bytes);
					}
				}
			}
			return list.ToArray();
		}
	}
}
