/*
 * Declares DER, PEM and Base64 encoding choices, standard or legacy key variants, and the offsets
 * and lengths that locate an encoded block.
 */
using Rebex.IO;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal enum PkiEncodingFormat
	{
		Der = 0,
		Pem = 1,
		Base64 = 2
	}

	internal enum KeyFormatVariant
	{
		Standard = 0,
		Legacy = 1
	}

	internal struct EncodedBlockInfo
	{
		public int Offset;
		public int HeaderLength;
		public int DataLength;
		public int TotalLength;
	}
}
