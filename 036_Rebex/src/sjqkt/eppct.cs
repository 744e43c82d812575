using System;
using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

namespace sjqkt
{
	/// <summary>
	/// Represents a decryption stream for AES encryption method.
	/// </summary>
	/// <example>
	/// Header:
	///  0-(keylen-1) : salt
	///  keylen-(keylen+1) : password verification code
	///
	/// Real data (n bytes)
	///
	/// Footer:
	///  0-9: Authentication code (the first 10 bytes using a Hash Message Authentication Code with SHA1)
	/// </example>
	internal class eppct : tpbdr
	{
		#region Variable declarations and constructor

		/// <summary>
		/// Length of salt in bytes.
		/// </summary>
		private readonly int saltLength;

		/// <summary>
		/// Length of encryption key in bytes.
		/// </summary>
		private readonly int keyLength;

		/// <summary>
		/// Underlying decryptor.
		/// </summary>
		private ICryptoTransform decryptor;

		/// <summary>
		/// Underlying authenticator.
		/// </summary>
		private IHashTransform authenticator;

		/// <summary>
		/// Password to use for decryption.
		/// </summary>
		private byte[] password;

		#endregion // Variable declarations and constructor

		#region internal eppct(Stream p0, OpenMode p1, EncryptionAlgorithm p2, byte[] p3, long p4, bool p5)

		/// <summary>
		/// Initializes a new instance of the <see cref="eppct"/> class.
		/// </summary>
		internal eppct(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, long dataLength, bool leaveOpen)
			: base(inner, mode, dataLength, leaveOpen)
		{
			// The key length in bytes sets the salt length: 8, 12 or 16 bytes.
			switch(algorithm)
			{
				case EncryptionAlgorithm.Aes128:
					this.keyLength = 128 / 8;
					break;
				case EncryptionAlgorithm.Aes192:
					this.keyLength = 192 / 8;
					break;
				case EncryptionAlgorithm.Aes256:
					this.keyLength = 256 / 8;
					break;
				default:
					throw pljdr.ynlkj("algorithm", algorithm, "Invalid encryption algorithm.");
			}

			this.saltLength = this.keyLength / 2;
			// Example: AES-128 needs at least 8+2+10=20 bytes even for an empty entry.
			if (dataLength < this.itkwu + this.uszxp)
				throw new CryptographicException("Encrypted data is too short.");

			this.password = password;

			// Reads and checks the header during construction, so a wrong password fails before
			// the first Read.
			if (this.CanRead)
				this.mkyyo(null, 0, 0);
		} // .ctor()

		#endregion // internal eppct(Stream p0, OpenMode p1, EncryptionAlgorithm p2, byte[] p3, long p4, bool p5)

		#region protected override int itkwu {get;}

		/// <summary>
		/// Gets length of header of this stream.
		/// </summary>
		protected override int itkwu
		{
			// Salt followed by two password verification bytes.
			get { return this.saltLength + 2; }
		}

		#endregion // protected override int itkwu {get;}

		#region protected override int uszxp {get;}

		/// <summary>
		/// Gets length of footer of this stream.
		/// </summary>
		protected override int uszxp
		{
			get { return 10; }
		}

		#endregion // protected override int uszxp {get;}

		#region protected override void eefxj(byte[] p0, int p1, int p2, byte[] p3, int p4)

		/// <summary>
		/// Authenticates and decrypts bytes in the buffer.
		/// </summary>
		/// <param name="src">Input buffer.</param>
		/// <param name="srcOffset">Input buffer offset.</param>
		/// <param name="count">Number of bytes to decrypt.</param>
		/// <param name="dst">Output buffer.</param>
		/// <param name="dstOffset">Output buffer offset.</param>
		protected override void eefxj(byte[] src, int srcOffset, int count, byte[] dst, int dstOffset)
		{
			// The authentication code covers the ciphertext, so it is fed the bytes before they
			// are decrypted.
			this.authenticator.Process(src, srcOffset, count);
			if (this.decryptor.TransformBlock(src, srcOffset, count, dst, dstOffset) != count)
				throw new CryptographicException("Decryption failed.");
		}

		#endregion // protected override void eefxj(byte[] p0, int p1, int p2, byte[] p3, int p4)

		#region protected override void rhfqe(byte[] p0, int p1, int p2)

		/// <summary>
		/// Checks header of the starting stream. Prepares decryptor and authenticator.
		/// </summary>
		/// <param name="data">Header data to check.</param>
		/// <param name="offset">Number of bytes read until now. Header is checked once at the beginning, so this value should equal 0.</param>
		/// <param name="count">Unsued.</param>
		protected override void rhfqe(byte[] data, int offset, int count)
		{
			if (count != this.itkwu)
				throw new InvalidOperationException("Header data has invalid length.");

			byte[] salt = new byte[this.saltLength];
			Array.Copy(data, 0, salt, 0, this.saltLength);

			byte[] key, iv, pwv;
			// One derivation yields the cipher key, the authentication key (returned in iv) and
			// the two verification bytes.
			erjmo.prhqu(this.password, this.keyLength, salt, out key, out iv, out pwv);

			// check password verification code
			if (data[this.saltLength] != pwv[0] || data[this.saltLength + 1] != pwv[1])
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");

			// initialize decryptor and authenticator components
			HashingAlgorithm hashAlgo = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashAlgo.KeyMode = HashingAlgorithmKeyMode.HMAC;
			// The HMAC is keyed with the second derived value, not the cipher key.
			hashAlgo.SetKey(iv);
			this.authenticator = hashAlgo.CreateTransform();

			// Decryption starts from the first payload byte; there is no separate IV stored in the
			// header.
			this.decryptor = new cjtot(key, 16, false);

			// Dropped once the keys are derived; it is not needed again.
			this.password = null;
		} // CheckHeader()

		#endregion // protected override void rhfqe(byte[] p0, int p1, int p2)

		#region protected override void jlxnd(byte[] p0, int p1, int p2)

		/// <summary>
		/// Authenticates decrypted data using footer.
		/// </summary>
		/// <param name="data">Footer data to check.</param>
		/// <param name="offset">Offset of the first footer byte.</param>
		/// <param name="count">Count of footer bytes.</param>
		protected override void jlxnd(byte[] data, int offset, int count)
		{
			if (count != this.uszxp)
				throw new InvalidOperationException("Footer data has invalid length.");
			// Only the first 10 bytes of the HMAC-SHA1 result are compared with the footer.
			byte[] mac = this.authenticator.GetHash();
			if (mac.Length < 10)
				throw new CryptographicException("Cannot retrieve MAC.");
			for(int i = 0; i < 10; i++)
				if (mac[i] != data[i])
					throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
		}

		#endregion // protected override void jlxnd(byte[] p0, int p1, int p2)

		#region protected override void vsoru()

		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		protected override void vsoru()
		{
			// free resources occupied by decryption and authentication
			if (this.decryptor != null)
			{
				// Both transforms are created together in the header check, so a non-null
				// decryptor implies the authenticator exists.
				this.decryptor.Dispose();
				((IDisposable)this.authenticator).Dispose();
			}
			// Released after the transforms, the reverse of tpbdr's order of dependency.
			base.vsoru();
		}

		#endregion // protected override void vsoru()
	}
}
