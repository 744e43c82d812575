using System;
using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO.Compression.Streams;

namespace sjqkt
{
	/// <summary>
	/// Represents a stream used for decryption while unpacking ZipCrypto encrypted file.
	/// </summary>
	/// <example>
	/// Header:
	///  0-11: 11 bytes containing random data, 12-th byte containing the last byte of CRC32 value
	/// </example>
	internal class gxjal : tpbdr
	{
		#region Private variable declarations and constructor

		/// <summary>
		/// Underlying decryptor.
		/// </summary>
		private ICryptoTransform decryptor;

		/// <summary>
		/// CRC32 value of encrypted data.
		/// </summary>
		private uint crc;

		#endregion // Private variable declarations and constructor

		#region internal gxjal(Stream p0, OpenMode p1, byte[] p2, long p3, uint p4, bool p5)

		/// <summary>
		/// Initializes a new instance of the <see cref="gxjal"/> class.
		/// </summary>
		internal gxjal(Stream inner, OpenMode mode, byte[] password, long dataLength, uint crc, bool leaveOpen)
			: base(inner, mode, dataLength, leaveOpen)
		{
			// The 12-byte header is mandatory, so shorter data cannot be a valid entry.
			if (dataLength < this.itkwu + this.uszxp)
				throw new CryptographicException("Encrypted data is too short.");
			this.decryptor = new kbhmt(password);
			this.crc = crc;

			// Decrypts and checks the header during construction, so a wrong password fails early.
			if (this.CanRead)
				this.mkyyo(null, 0, 0);
		} // .ctor()

		#endregion // internal gxjal(Stream p0, OpenMode p1, byte[] p2, long p3, uint p4, bool p5)

		#region protected override int itkwu {get;}

		/// <summary>
		/// Gets length of header of this stream.
		/// </summary>
		protected override int itkwu
		{
			// Eleven random bytes followed by one check byte.
			get { return 12; }
		}

		#endregion // protected override int itkwu {get;}

		#region protected override int uszxp {get;}

		/// <summary>
		/// Gets length of footer of this stream.
		/// </summary>
		protected override int uszxp
		{
			// This scheme has no footer; the payload runs to the end of dataLength.
			get { return 0; }
		}

		#endregion // protected override int uszxp {get;}

		#region protected override void eefxj(byte[] p0, int p1, int p2, byte[] p3, int p4)

		/// <summary>
		/// Decrypts bytes in the buffer.
		/// </summary>
		/// <param name="src">Input buffer.</param>
		/// <param name="srcOffset">Input buffer offset.</param>
		/// <param name="count">Number of bytes to decrypt.</param>
		/// <param name="dst">Output buffer.</param>
		/// <param name="dstOffset">Output buffer offset.</param>
		protected override void eefxj(byte[] src, int srcOffset, int count, byte[] dst, int dstOffset)
		{
			if (this.decryptor.TransformBlock(src, srcOffset, count, dst, dstOffset) != count)
				throw new CryptographicException("Decryption failed.");
		}

		#endregion // protected override void eefxj(byte[] p0, int p1, int p2, byte[] p3, int p4)

		#region protected override void rhfqe(byte[] p0, int p1, int p2)

		/// <summary>
		/// Checks header of the starting stream.
		/// </summary>
		/// <param name="data">Header data to check.</param>
		/// <param name="offset">Number of bytes read until now. Header is checked once at the beginning, so this value should equal 0.</param>
		/// <param name="count">Unsued.</param>
		protected override void rhfqe(byte[] data, int offset, int count)
		{
			if (count != this.itkwu)
				throw new InvalidOperationException("Header data has invalid length.");
			// The header is decrypted in place through the same transform, which advances the
			// keystream before the payload.
			this.eefxj(data, 0, count, data, 0);
			// Only the top CRC byte is checked, so about 1 wrong password in 256 passes this test.
			if ((byte)(this.crc >> 24) != data[11])
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
		}

		#endregion // protected override void rhfqe(byte[] p0, int p1, int p2)

		#region protected override void jlxnd(byte[] p0, int p1, int p2)

		/// <summary>
		/// Checks footer of the starting stream.
		/// </summary>
		/// <param name="data">Footer data to check.</param>
		/// <param name="offset">Number of bytes read until now. Header is checked once at the beginning, so this value should equal 0.</param>
		/// <param name="count">Unsued.</param>
		protected override void jlxnd(byte[] data, int offset, int count)
		{
			// The footer is always empty, so there is nothing to verify.
			if (count != this.uszxp)
				throw new InvalidOperationException("Footer data has invalid length.");
		}

		#endregion // protected override void jlxnd(byte[] p0, int p1, int p2)

		#region protected override void vsoru()

		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		protected override void vsoru()
		{
			// free resources occupied by decryption
			if (this.decryptor != null)
				this.decryptor.Dispose();
			base.vsoru();
		}

		#endregion // protected override void vsoru()
	}
}
