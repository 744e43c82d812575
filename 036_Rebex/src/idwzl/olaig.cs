/*
 * Turns traditional PKWARE encrypted data, a 12-byte header then data with no footer, back into
 * plain data for the jkmyv base. One rcuuw transform is built from the password; the header runs
 * through it first and the data continues with the same key state. The decrypted header's last
 * byte must equal the top byte of the given CRC. In read mode the header is read and checked in
 * the constructor.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Rebex.IO.Compression.Streams;

namespace idwzl
{
	/// <summary>
	/// Represents a traditional PKWARE decrypting stream.
	/// </summary>
	internal class olaig : jkmyv
	{
		private ICryptoTransform decryptor;
		private uint checkCrc;

		/// <summary>
		/// Initializes a new instance of the <see cref="olaig"/> class.
		/// </summary>
		/// <param name="inner">The underlying stream.</param>
		/// <param name="mode">A value indicating whether to open the stream for reading or for writing.</param>
		/// <param name="password">User password as a byte array.</param>
		/// <param name="length">The encrypted stream length.</param>
		/// <param name="checkCrc">CRC value used to check the password verification byte of the header.</param>
		/// <param name="ownsInner"><b>true</b> to indicate that the <see cref="gmawh"/> object owns the
		/// underlying stream, so closing it will also close the inner stream; otherwise, <b>false</b>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="inner"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="mode"/> is invalid.</exception>
		/// <exception cref="CryptographicException"><paramref name="length"/> is too short.</exception>
		internal olaig(Stream inner, OpenMode mode, byte[] password, long length, uint checkCrc, bool ownsInner)
		: base(inner, mode, length, ownsInner)
		{
			// The length includes the header, so less than 12 bytes can't hold it. rrude and vldai
			// are constants here, so they can be used before the fields are set.
			if (length < this.rrude + this.vldai)
				throw new CryptographicException("Encrypted data is too short.");

			// The decryptor must exist before kqhpq below, because the header step calls emogm,
			// which decrypts through it.
			this.decryptor = new rcuuw(password);
			this.checkCrc = checkCrc;

			// read start tag from underlying stream
			if (this.CanRead)
				this.kqhpq(null, 0, 0);
		}

		/// <summary>
		/// Gets a length of a header - size of salt + parameter verification.
		/// </summary>
		protected override int rrude
		{
			// 10 random bytes plus 2 verification bytes.
			get { return 12; }
		}

		/// <summary>
		/// Gets a length of a footer.
		/// </summary>
		protected override int vldai
		{
			get
			{
				// no footer
				return 0;
			}
		}

		/// <summary>
		/// Decrypts <paramref name="inputCount"/> bytes from <paramref name="inputBuffer"/> beginning at
		/// <paramref name="inputOffset"/> and destination is <paramref name="outputBuffer"/> starting at
		/// <paramref name="outputOffset"/>.
		/// </summary>
		/// <param name="inputBuffer">The input to decrypt.</param>
		/// <param name="inputOffset">The offset in the input from which to begin decryption.</param>
		/// <param name="inputCount">The number of bytes to decrypt from the input</param>
		/// <param name="outputBuffer">The output to which to write the decrypted data.</param>
		/// <param name="outputOffset">The offset in the output at which to begin writing the decrypted data.</param>
		/// <exception cref="CryptographicException">The decryption failed.</exception>
		protected override void zwylp(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// rcuuw decrypts strictly in sequence, so chunks must arrive in stream order, and
			// input and output may be the same buffer.
			int bytesTransformed = this.decryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer,
				outputOffset);

			if (inputCount != bytesTransformed)
				throw new CryptographicException("Decryption failed.");
		}

		/// <summary>
		/// Decrypts a header (start tag) in place and checks the password verification.
		/// </summary>
		/// <param name="header">The header data.</param>
		/// <param name="offset">The location in <paramref name="header"/> where the data begins.</param>
		/// <param name="count">The length of the header data.</param>
		/// <exception cref="InvalidOperationException">The header data has inappropriate size.</exception>
		/// <exception cref="CryptographicException">The decryption failed - most likely because of incorrect password.</exception>
		protected override void emogm(byte[] header, int offset, int count)
		{
			// check for appropriate size of the data
			if (count != this.rrude)
				throw new InvalidOperationException("Header data has invalid length.");

			// decrypt the header
			//  - 12 bytes long
			//  - [0-9]: random, [10-11]: verification derived from CRC, only the last byte is checked
			this.zwylp(header, offset, count, header, offset);

			// Example: checkCrc 0xAABBCCDD requires the decrypted header[11] to be 0xAA.
			// header[10] is decrypted but never compared.
			if ((byte)(this.checkCrc >> 24) != header[11])
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
		}

		/// <summary>
		/// Processes a footer (end tag).
		/// </summary>
		/// <param name="footer">The footer data.</param>
		/// <param name="offset">The location in <paramref name="footer"/> where the data begins.</param>
		/// <param name="count">The length of the footer data.</param>
		/// <exception cref="InvalidOperationException">The footer data has inappropriate size.</exception>
		protected override void orgxf(byte[] footer, int offset, int count)
		{
			// check for appropriate size of the data
			if (count != this.vldai)
				throw new InvalidOperationException("Footer data has invalid length.");
		}

		/// <summary>
		/// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
		/// </summary>
		protected override void jemsa()
		{
			// Disposing resets the rcuuw keys and drops its sbqed objects before the base closes.
			if (this.decryptor != null)
				this.decryptor.Dispose();

			base.jemsa();
		}
	}
}
