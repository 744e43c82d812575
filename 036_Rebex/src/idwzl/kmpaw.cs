/*
 * Produces the traditional PKWARE encrypted form: a 12-byte start tag followed by the data, with
 * no end tag. The constructor creates one bcrbb transform and runs 10 random bytes, then two bytes
 * taken from the CRC, through it. The key state after the header is therefore the one the data
 * continues with. In write mode the start tag is written at once, and all later data goes through
 * hljtj with the same transform.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Rebex.IO.Compression.Streams;

namespace idwzl
{
	/// <summary>
	/// Represents a traditional PKWARE encrypting stream.
	/// </summary>
	internal class kmpaw : ikftn
	{
		private readonly ICryptoTransform encryptor;
		private readonly byte[] header;

		/// <summary>
		/// Initializes a new instance of the <see cref="kmpaw"/> class.
		/// </summary>
		/// <param name="inner">The underlying stream.</param>
		/// <param name="mode">A value indicating whether to open the stream for reading or for writing.</param>
		/// <param name="password">User password as a byte array.</param>
		/// <param name="crc">CRC used to compute the parameter verification.</param>
		/// <param name="ownsInner"><b>true</b> to indicate that the <see cref="gmawh"/> object owns the
		/// underlying stream, so closing it will also close the inner stream; otherwise, <b>false</b>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="inner"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="mode"/> is invalid.</exception>
		internal kmpaw(Stream inner, OpenMode mode, byte[] password, uint crc, bool ownsInner)
		: base(inner, mode, ownsInner)
		{
			var salt = Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(10);

			// One transform serves both header and data. Its key state carries over, so the header
			// has to be encrypted before any data.
			this.encryptor = new bcrbb(password);

			this.header = new byte[12];
			// Encrypts the 10 random bytes into header[0..9].
			this.encryptor.TransformBlock(salt, 0, 10, this.header, 0);

			// parameter verification (is computed from CRC)
			this.header[10] = (byte)(crc >> 16);
			// The verification bytes are the two top bytes of the CRC: for crc 0xAABBCCDD,
			// header[10] is 0xBB and header[11] is 0xAA. They are then encrypted in place, which
			// works because bcrbb reads each input byte before writing its output.
			this.header[11] = (byte)(crc >> 24);
			// encrypt parameter verification
			this.encryptor.TransformBlock(this.header, 10, 2, this.header, 10);

			// write start tag to underlying stream
			if (this.CanWrite)
				this.uvxoq(null, 0, 0);
		}

		/// <summary>
		/// Encrypts <paramref name="inputCount"/> bytes from <paramref name="inputBuffer"/> beginning at
		/// <paramref name="inputOffset"/> and destination is <paramref name="outputBuffer"/> starting at
		/// <paramref name="outputOffset"/>.
		/// </summary>
		/// <param name="inputBuffer">The input for which to encrypt.</param>
		/// <param name="inputOffset">The offset in the input from which to begin encryption.</param>
		/// <param name="inputCount">The number of bytes to encrypt from the input.</param>
		/// <param name="outputBuffer">The output to which to write the encrypted data.</param>
		/// <param name="outputOffset">The offset in the output at which to begin writing the encrypted data.</param>
		/// <exception cref="CryptographicException">The encryption has failed.</exception>
		protected override void hljtj(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// bcrbb returns inputCount, so a mismatch would mean a different transform.
			int bytesTransformed = this.encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

			if (inputCount != bytesTransformed)
				throw new CryptographicException("Encryption failed.");
		}

		/// <summary>
		/// Gets a header data - 10 encrypted random bytes followed by the encrypted parameter verification.
		/// </summary>
		/// <returns>Salt and parameter verification buffer.</returns>
		protected override byte[] wofuv()
		{
			return this.header;
		}

		/// <summary>
		/// Gets a footer data - not used.
		/// </summary>
		/// <returns>Empty buffer.</returns>
		protected override byte[] walfn()
		{
			// Empty end tag, so closing writes zero bytes after the data.
			return new byte[0];
		}

		/// <summary>
		/// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
		/// </summary>
		protected override void jemsa()
		{
			// base.jemsa runs first so the empty end-tag step completes before the transform is
			// disposed, and disposing resets the transform's keys.
			base.jemsa();

			if (this.encryptor != null)
				this.encryptor.Dispose();
		}
	}
}
