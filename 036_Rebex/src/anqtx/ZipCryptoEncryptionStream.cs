/*
 * Encrypts entry data with the cipher built from the password. The output starts with a 12-byte
 * encrypted header and has no trailer.
 */
namespace anqtx {
using System.IO;
using System.Security.Cryptography;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

/// <summary>
/// Provides access to ZipCrypto encrypted stream.
/// </summary>
internal class ZipCryptoEncryptionStream: EncryptionStream
{
	readonly ICryptoTransform cipher;
	readonly byte[] header;

	internal ZipCryptoEncryptionStream(Stream inner, OpenMode mode, byte[] password, uint crc32, bool leaveOpen)
		: base(inner, mode, leaveOpen)
	{
		// generate 10B random data
		byte[] rand = CryptoHelper.GetRandomBytes(10);
		
		// initialize encryption engine
		this.cipher = new xixwc(password);
		
		// generate header (10B generated + 2B crc32)
		header = new byte[12];
		// The header goes through the same cipher instance before any content, with the random
		// bytes first.
		this.cipher.TransformBlock(rand, 0, 10, header, 0);
		header[10] = (byte)(crc32 >> 16);
		// Bytes 10 and 11 hold the two high bytes of the CRC32; e.g. crc32 0x12345678 gives 0x34,
		// then 0x12.
		header[11] = (byte)(crc32 >> 24);
		this.cipher.TransformBlock(header, 10, 2, header, 10);
		
		// emit data for empty files
		if (base.CanWrite)
		{
			// Writing the header at once means an empty entry still gets it.
			this.WriteCore(null, 0, 0);
		}
	}
	
	protected override void TransformData(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
	{
		if (this.cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
		{
			throw new CryptographicException("Encryption failed.");
		}
	}
	
	protected override byte[] CreateHeader()
	{
		return this.header;
	}

	protected override byte[] CreateTrailer()
	{
		// With an empty trailer, disposal writes zero bytes and the stream just finishes.
		return new byte[] {};
	}

	protected override void ssddx()
	{
		// Base disposal runs before the cipher is disposed.
		base.ssddx();
		if (this.cipher != null)
		{
			this.cipher.Dispose();
		}
	}
}
}
