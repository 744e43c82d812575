using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

namespace sjqkt
{
	/// <summary>
	/// Represents an encryption stream for ZipCrypto method.
	/// </summary>
	internal class xrmvi : neala
	{
		/// <summary>
		/// Underlying encryptor.
		/// </summary>
		private readonly ICryptoTransform encryptor;

		/// <summary>
		/// Data that forms the header of the stream.
		/// </summary>
		private readonly byte[] header;

		#region internal xrmvi(Stream p0, OpenMode p1, byte[] p2, uint p3, bool p4)

		/// <summary>
		/// Initializes a new instance of the <see cref="xrmvi"/> class.
		/// </summary>
		internal xrmvi(Stream inner, OpenMode mode, byte[] password, uint crc, bool leaveOpen)
			: base(inner, mode, leaveOpen)
		{
			// encryption header: 10 random bytes followed by two bytes of the CRC
			byte[] srand = CryptoHelper.GetRandomBytes(10);
			// The same transform encrypts the random bytes and then the two check bytes, so its
			// keystream state must advance in this order to match a reader that decrypts the 12
			// bytes in one pass.
			this.encryptor = new mochp(password);
			this.header = new byte[12];
			this.encryptor.TransformBlock(srand, 0, 10, this.header, 0);
			// Only the two high bytes of the CRC are stored; the reader compares the last header
			// byte with the top byte (crc >> 24).
			this.header[10] = (byte)(crc >> 16);
			this.header[11] = (byte)(crc >> 24);
			// Transforms in place: bytes 10 and 11 are both source and destination.
			this.encryptor.TransformBlock(this.header, 10, 2, this.header, 10);

			// write the encryption header
			if (this.CanWrite)
				this.llemv(null, 0, 0);
		}

		#endregion // internal xrmvi(Stream p0, OpenMode p1, byte[] p2, uint p3, bool p4)

		#region protected override void nzony(byte[] p0, int p1, int p2, byte[] p3, int p4)

		/// <summary>
		/// Encrypts bytes in the buffer.
		/// </summary>
		protected override void nzony(byte[] src, int srcOffset, int count, byte[] dst, int dstOffset)
		{
			// A transform that returns fewer bytes than requested would leave part of the output
			// unencrypted, so any shortfall is treated as a failure.
			if (this.encryptor.TransformBlock(src, srcOffset, count, dst, dstOffset) != count)
				throw new CryptographicException("Encryption failed.");
		}

		#endregion // protected override void nzony(byte[] p0, int p1, int p2, byte[] p3, int p4)

		#region protected override byte[] yckdf()

		/// <summary>
		/// Returns actual stream header data.
		/// </summary>
		/// <returns>
		/// An array with actual stream header data.
		/// </returns>
		protected override byte[] yckdf()
		{
			// The returned header is already encrypted and is returned as the same array on every
			// call.
			return this.header;
		}

		#endregion // protected override byte[] yckdf()

		#region protected override byte[] imwxg()

		/// <summary>
		/// Returns actual stream footer data.
		/// </summary>
		/// <returns>
		/// An array with actual stream footer data.
		/// </returns>
		protected override byte[] imwxg()
		{
			// This scheme has no trailing authentication data, so the footer is always empty.
			return new byte[0];
		}

		#endregion // protected override byte[] imwxg()

		#region protected override void vsoru()

		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		protected override void vsoru()
		{
			// free resources occupied by encryption
			base.vsoru();

			// The encryptor is released after the base class has finished its own cleanup.
			if (this.encryptor != null)
				this.encryptor.Dispose();
		}

		#endregion // protected override void vsoru()
	}
}
