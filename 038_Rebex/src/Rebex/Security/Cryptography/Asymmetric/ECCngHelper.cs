/*
 * Converts elliptic-curve keys between CNG key blobs and three other forms: X25519 raw key pairs,
 * ASN.1 EC private key structures, and raw uncompressed public points. Every blob built or read
 * here starts with an 8-byte header: a 4-byte algorithm tag, a 1-byte key size and 3 zero bytes.
 * Key-sized fields follow the header. For non-generic tags, the low byte of the tag carries size
 * bits from GetSizeTag that readers check against the size byte. Generic tags carry 0 there, and
 * the reader picks the curve from the size alone. Static lists and dictionaries, which the methods
 * here only read, classify tags and translate between them.
 */
namespace Rebex.Security.Cryptography.Asymmetric
{
	using Rebex;
	using System;
	using System.Collections.Generic;
	using System.Security.Cryptography;
	using Rebex.IO;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Cryptography.Cng;
	using Rebex.Security.Cryptography.Asn1;
	using Rebex.Security.Cryptography.Pkcs;
	using CryptographicException = System.Security.Cryptography.CryptographicException;
	using OctetStringNode = przdo.iwlcz;
	using ECPrivateKey = przdo.umufh;
	using Asn1Decoder = przdo.fcgca;
	using Asn1Encoder = przdo.qiytt;
	using ObjectIdentifier = przdo.dyuiq;
	using ECHelper = przdo.haxeg;

	/// <summary>
	/// Holds no instance state; the tag helpers are extension methods on
	/// BCryptAsymmetricAlgorithmTag.
	/// </summary>
	internal static class ECCngHelper
	{
#pragma warning disable 414
		/// <summary>
		/// Swaps the DSA and ECDH families but keeps the kind of tag, e.g. GenericPrivateDSATag
		/// gives GenericPrivateECDHTag and DsaTag gives DiffieHellmanTag; a tag missing from the
		/// map makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public static BCryptAsymmetricAlgorithmTag ToComplementTag(this BCryptAsymmetricAlgorithmTag tag)
		{
			return _complementTagsMap[tag];
		}

		/// <summary>
		/// Collapses the generic public and private tags to GenericDsaTag or GenericECDHTag;
		/// non-generic tags and None map to themselves.
		/// </summary>
		public static BCryptAsymmetricAlgorithmTag ToGenericTag(this BCryptAsymmetricAlgorithmTag tag)
		{
			return _concreteToGenericTagsMap[tag];
		}

		/// <summary>
		/// This and IsDHTag are list lookups, so a tag outside the lists gives false instead of
		/// throwing.
		/// </summary>
		public static bool IsDsaTag(this BCryptAsymmetricAlgorithmTag tag)
		{
			return _dsaTags.Contains(tag);
		}

		public static bool IsDHTag(this BCryptAsymmetricAlgorithmTag tag)
		{
			return _dhTags.Contains(tag);
		}

		/// <summary>
		/// Turns any generic DSA or ECDH tag into its generic private form; DsaTag,
		/// DiffieHellmanTag and None map to themselves.
		/// </summary>
		public static BCryptAsymmetricAlgorithmTag ToPrivateKeyTag(this BCryptAsymmetricAlgorithmTag tag)
		{
			return _privateKeyTagsMap[tag];
		}

		/// <summary>
		/// Mirror of ToPrivateKeyTag, giving the generic public form.
		/// </summary>
		public static BCryptAsymmetricAlgorithmTag ToPublicKeyTag(this BCryptAsymmetricAlgorithmTag tag)
		{
			return _publicKeyTagsMap[tag];
		}

		/// <summary>
		/// Lays out an X25519 private blob as the header, then the public key, a zero block and the
		/// private key, each byteKeySize bytes, so 32-byte keys give 8 + 3 * 32 = 104 bytes;
		/// ConvertPrivateKeyBlobToX25519KeyPair reads this layout back.
		/// </summary>
		public static byte[] ConvertX25519KeyPairToPrivateKeyBlob(byte[] privateKey, byte[] publicKey, BCryptAsymmetricAlgorithmTag useTag, int byteKeySize)
		{
			// The incoming key is replaced by OctetStringNode.hakcv(...).ihtaf, and the size check
			// below applies to that result, not to the argument.
			privateKey = OctetStringNode.hakcv(privateKey).ihtaf;

			// keyX stays all zero; it fills the middle field and also stands in for a null public
			// key.
			var keyX = new byte[byteKeySize];
			if (publicKey == null)
				publicKey = keyX;
			else if (publicKey.Length != byteKeySize)
				throw new CryptographicException("Unsupported public key size.");
			if (privateKey.Length != byteKeySize)
				throw new CryptographicException("Unsupported private key size.");

			var bs = new PacketStream();
			// useTag is written unchanged, with no size bits ORed in, unlike the EC converters
			// below.
			bs.Write((int)useTag);
			bs.Write((byte)privateKey.Length);
			bs.Write((byte)0); //Reserved1
			bs.Write((byte)0); //Reserver2
			bs.Write((byte)0); //Reserver3
			bs.WriteData(publicKey);
			bs.WriteData(keyX);
			bs.WriteData(privateKey);
			return bs.ToArray();
		}

		/// <summary>
		/// Accepts only GenericPrivateDSATag and GenericPrivateECDHTag; any other tag, non-generic
		/// ones included, throws.
		/// </summary>
		public static void ConvertPrivateKeyBlobToX25519KeyPair(byte[] privateKeyBlob, out byte[] privateKey, out byte[] publicKey)
		{
			var bs = new PacketStream(privateKeyBlob);
			var tag = (BCryptAsymmetricAlgorithmTag)bs.ReadInt32();
			switch (tag)
			{
				case BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag:
				case BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag:
					int keySize = bs.ReadByte();
					bs.Ignore(3);
					// The blob must be exactly header plus three key-sized fields, e.g. keySize 32
					// needs 104 bytes, so truncated or padded blobs are refused before any field
					// is read.
					int originalLength = (3 * keySize) + 8;
					if (privateKeyBlob.Length != originalLength)
						throw new CryptographicException("Unexpected EC key blob length.");
					publicKey = new byte[keySize];
					bs.ReadData(publicKey, 0, keySize);
					// The middle field must be all zero, as ConvertX25519KeyPairToPrivateKeyBlob
					// writes it.
					bs.ReadZeros(keySize, _blobReadZerosErrorFunc);
					privateKey = new byte[keySize];
					bs.ReadData(privateKey, 0, keySize);
					// The private key is returned as new OctetStringNode(...).nrozr(), not as the
					// raw bytes read from the blob.
					privateKey = new OctetStringNode(privateKey).nrozr();
					return;

				default:
					throw new CryptographicException("Unsupported EC private key blob.");
			}
		}

		/// <summary>
		/// Decodes an ASN.1 EC private key, checks its sizes and writes a CNG private blob: header,
		/// X and Y of the public point (or zeros when the structure has none), then D; a 32-byte D
		/// gives 8 + 3 * 32 = 104 bytes.
		/// </summary>
		public static byte[] ConvertStandardPrivateKeyToPrivateKeyBlob(byte[] privateKey, BCryptAsymmetricAlgorithmTag useTag, int byteKeySize)
		{
			var privateKeyStruct = new ECPrivateKey();
			Asn1Decoder.bktbh(privateKeyStruct, privateKey);

			byte[] privateD = privateKeyStruct.fyidp.ihtaf;
			int keySizeBytes = privateD.Length;

			// The size bits are computed before the byteKeySize check, so for a non-generic tag a
			// D length other than 32, 48 or 66 already throws from GetSizeTag.
			var sizeTag = isBlobForGenericAlg(useTag) ? (byte)0 : GetSizeTag(keySizeBytes, true);
			if (keySizeBytes != byteKeySize)
				throw new CryptographicException("Unsupported EC key size.");

			byte[] publicKey = null;
			if (privateKeyStruct.setnt != null)
			{
				publicKey = privateKeyStruct.setnt.qgelj;
				if (publicKey.Length == 0)
					throw new CryptographicException("Invalid EC public key.");
				if (publicKey[0] != (byte)PublicKeyFormat.Uncompressed)
					throw new CryptographicException("Unsupported EC key.");
				// An uncompressed point is one prefix byte plus X and Y, each as long as D: for a
				// 32-byte D that is 65 bytes.
				if (publicKey.Length != privateD.Length * 2 + 1)
					throw new CryptographicException("Unexpected EC public key size.");
			}

			var bs = new PacketStream();
			// The size bits go into the low byte of the tag; generic tags get 0 and keep their
			// value.
			bs.Write((int)useTag | sizeTag);
			bs.Write((byte)privateD.Length);
			bs.Write((byte)0); //Reserved1
			bs.Write((byte)0); //Reserved2
			bs.Write((byte)0); //Reserved3
			// Only X and Y are written: the prefix byte is skipped, leaving exactly 2 *
			// byteKeySize bytes either way.
			if (publicKey != null)
				bs.WriteData(publicKey, 1, publicKey.Length - 1);
			else
			{
				bs.WriteMultipleBytes(0, byteKeySize * 2);
			}
			bs.WriteData(privateD);
			return bs.ToArray();
		}

		/// <summary>
		/// Reverses ConvertStandardPrivateKeyToPrivateKeyBlob: reads the header, picks a curve
		/// object identifier from the key size, rebuilds the uncompressed public point and encodes
		/// an ASN.1 EC private key from D, the point and the identifier.
		/// </summary>
		public static byte[] ConvertPrivateKeyBlobToStandardPrivateKey(byte[] privateKeyBlob)
		{
			var bs = new PacketStream(privateKeyBlob);
			int tag = bs.ReadInt32();
			// baseTag is the tag with its low byte, the size bits, cleared.
			var baseTag = (BCryptAsymmetricAlgorithmTag)((long)tag & (long)~0xFF);
			int keySizeField = (int)bs.ReadByte();
			bs.Ignore(3); //Reserved

			string curveOidStr;
			// Generic tags are matched on the full tag value, which has 0 in its low byte as the
			// writers here produce it.
			if (isBlobForGenericAlg((BCryptAsymmetricAlgorithmTag)tag))
			{
				curveOidStr = getGenericAlgCurveName(keySizeField);
			}
			else
			{
				if (baseTag != BCryptAsymmetricAlgorithmTag.DsaTag && baseTag != BCryptAsymmetricAlgorithmTag.DiffieHellmanTag)
					throw new CryptographicException("Unsupported EC private key blob.");
				// For non-generic blobs the low byte must agree with the size byte: size 48 needs
				// 3 + 1 + 0x30 = 0x34, so a tag that says one size and a header that says another
				// is rejected.
				byte shouldBeBaseTag = GetSizeTag(keySizeField, true);
				if ((tag & 0xFF) != shouldBeBaseTag)
					throw new CryptographicException("Unsupported EC private key blob.");
				// The two size tables differ: 64 is accepted only for generic tags, 66 only for
				// non-generic ones.
				curveOidStr = getNonGenericAlgCurveName(keySizeField);
			}

			// The point is always rebuilt from the blob, so a blob written without a public key
			// yields 0x04 followed by zeros.
			var publicKey = new byte[keySizeField * 2 + 1];
			publicKey[0] = (byte)PublicKeyFormat.Uncompressed;
			bs.ReadData(publicKey, 1, keySizeField * 2);
			var d = new byte[keySizeField];
			bs.ReadData(d, 0, keySizeField);

			// Any bytes left after D reject the blob, so its length must be exactly 8 + 3 *
			// keySizeField.
			if (bs.Position != bs.Length)
				throw new CryptographicException("Unexpected EC private key blob data.");

			return Asn1Encoder.dznqq(new ECPrivateKey(d, publicKey, (ObjectIdentifier)curveOidStr));
		}

		/// <summary>
		/// Maps a generic blob's key size of 32, 48 or 64 bytes to a curve object identifier; other
		/// sizes throw.
		/// </summary>
		private static string getGenericAlgCurveName(int keySize)
		{
			string curveOidStr;
			switch (keySize)
			{
				case 32:
					curveOidStr = "1.3.36.3.3.2.8.1.1.7";
					break;
				case 48:
					curveOidStr = "1.3.36.3.3.2.8.1.1.11";
					break;
				case 64:
					curveOidStr = "1.3.36.3.3.2.8.1.1.13";
					break;
				default:
					throw new CryptographicException("Invalid EC key size.");
			}
			return curveOidStr;
		}

		/// <summary>
		/// Same for non-generic blobs, with sizes 32, 48 and 66 to match GetSizeTag.
		/// </summary>
		private static string getNonGenericAlgCurveName(int keySize)
		{
			string curveOidStr;
			switch (keySize)
			{
				case 32:
					curveOidStr = "1.2.840.10045.3.1.7";
					break;
				case 48:
					curveOidStr = "1.3.132.0.34";
					break;
				case 66:
					curveOidStr = "1.3.132.0.35";
					break;
				default:
					throw new CryptographicException("Invalid EC key size.");
			}
			return curveOidStr;
		}

		/// <summary>
		/// Writes a CNG public blob from a raw key behind the same 8-byte header: for X25519, the
		/// key bytes followed by a zero block of byteKeySize; otherwise, the X and Y of an
		/// uncompressed point.
		/// </summary>
		public static byte[] ConvertRawPublicKeyToPublicKeyBlob(byte[] publicKey, BCryptAsymmetricAlgorithmTag useTag, int byteKeySize, bool x25519)
		{
			byte sizeTag;
			int keySizeField;

			if (x25519)
			{
				// For X25519 the size is just the key length, and no size bits are added.
				keySizeField = publicKey.Length;
				sizeTag = 0;
			}
			else
			{
				// For EC points the size comes from ECHelper.wpbvn; with a non-generic tag it must
				// also be 32, 48 or 66, or GetSizeTag throws.
				keySizeField = ECHelper.wpbvn(publicKey);
				sizeTag = isBlobForGenericAlg(useTag) ? (byte)0 : GetSizeTag(keySizeField, false);
			}
			// On both paths the size must equal byteKeySize.
			if (keySizeField != byteKeySize)
				throw new CryptographicException("Unsupported EC key size.");

			var bs = new PacketStream();
			bs.Write((int)useTag | sizeTag);
			bs.Write((byte)keySizeField);
			bs.Write((byte)0); //Reserved1
			bs.Write((byte)0); //Reserved2
			bs.Write((byte)0); //Reserved3

			// X25519 keys are written as they are; other keys lose their first byte, the
			// point-format prefix, leaving X and Y.
			if (x25519)
			{
				bs.WriteData(publicKey);
				var d = new byte[byteKeySize];
				bs.WriteData(d); //d <- 0
			}
			else
				bs.WriteData(publicKey, 1, publicKey.Length - 1);

			publicKey = bs.ToArray();
			return publicKey;
		}

		/// <summary>
		/// Reverses ConvertRawPublicKeyToPublicKeyBlob; the x25519 flag, not the tag, decides which
		/// layout is read.
		/// </summary>
		public static byte[] ConvertPublicKeyBlobToRawPublicKey(byte[] publicKeyBlob, bool x25519)
		{
			var bs = new PacketStream(publicKeyBlob);
			int tag = bs.ReadInt32();
			int keySizeField = (int)bs.ReadByte();
			bs.Ignore(3); //Reserved
			// Non-generic tags are checked as in the private reader but with the public size bits,
			// e.g. size 32 needs 1 + 0x30 = 0x31 in the low byte.
			if (!isBlobForGenericAlg((BCryptAsymmetricAlgorithmTag)tag))
			{
				var baseTag = (BCryptAsymmetricAlgorithmTag)((long)tag & (long)~0xFF);
				if (baseTag != BCryptAsymmetricAlgorithmTag.DsaTag && baseTag != BCryptAsymmetricAlgorithmTag.DiffieHellmanTag)
					throw new CryptographicException("Unsupported EC public key blob.");
				byte shouldBeBaseTag = GetSizeTag(keySizeField, false);
				if ((tag & 0xFF) != shouldBeBaseTag)
					throw new CryptographicException("Unsupported EC public key blob.");
			}

			byte[] publicKey;
			if (x25519)
			{
				publicKey = new byte[keySizeField];
				bs.ReadData(publicKey, 0, keySizeField);
				// The block after the X25519 key must be all zero and as long as the key.
				bs.ReadZeros(keySizeField, _blobReadZerosErrorFunc);
			}
			else
			{
				// EC points come back in uncompressed form: 0x04 then X and Y, 2 * keySizeField +
				// 1 bytes in all.
				publicKey = new byte[keySizeField * 2 + 1];
				publicKey[0] = (byte)PublicKeyFormat.Uncompressed;
				bs.ReadData(publicKey, 1, keySizeField * 2);
			}
			// Trailing data rejects the blob, so header and fields must fill it exactly.
			if (bs.Position != bs.Length)
				throw new CryptographicException("Unexpected EC public key blob data.");
			return publicKey;
		}

		/// <summary>
		/// Reads only the first four bytes, the tag.
		/// </summary>
		public static bool IsCngBlobForGenericAlg(byte[] blob)
		{
			var bs = new PacketStream(blob);
			var tag = (BCryptAsymmetricAlgorithmTag)bs.ReadInt32();
			return isBlobForGenericAlg(tag);
		}

		private static bool isBlobForGenericAlg(BCryptAsymmetricAlgorithmTag tag)
		{
			return _genericTags.Contains(tag);
		}

		/// <summary>
		/// Computes the low tag byte for non-generic blobs: 32, 48 and 66 bytes give 1, 3 and 5,
		/// one more for private keys, plus 0x30; a 66-byte private key gives 5 + 1 + 0x30 = 0x36.
		/// </summary>
		private static byte GetSizeTag(int keySize, bool isPrivate)
		{
			int tag;
			switch (keySize)
			{
				case 32: tag = 1; break;
				case 48: tag = 3; break;
				case 66: tag = 5; break;
				default: throw new CryptographicException("Invalid EC key size.");
			}
			if (isPrivate)
				tag++;
			return (byte)(tag + 0x30);
		}

#pragma warning restore 414

		/// <summary>
		/// The six generic tags: a blob with one of these carries 0 in place of size bits, and its
		/// curve comes from getGenericAlgCurveName.
		/// </summary>
		private static List<BCryptAsymmetricAlgorithmTag> _genericTags = new List<BCryptAsymmetricAlgorithmTag>
		{
			BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag,
			BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag,
			BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag
		};

		/// <summary>
		/// DSA family for IsDsaTag: GenericDsaTag, its generic private and public forms, and
		/// DsaTag; _dhTags has the same shape for ECDH.
		/// </summary>
		private static List<BCryptAsymmetricAlgorithmTag> _dsaTags = new List<BCryptAsymmetricAlgorithmTag>
		{
			BCryptAsymmetricAlgorithmTag.GenericDsaTag,
			BCryptAsymmetricAlgorithmTag.DsaTag,
			BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag,
			BCryptAsymmetricAlgorithmTag.GenericPublicDSATag
		};

		private static List<BCryptAsymmetricAlgorithmTag> _dhTags = new List<BCryptAsymmetricAlgorithmTag>
		{
			BCryptAsymmetricAlgorithmTag.GenericECDHTag,
			BCryptAsymmetricAlgorithmTag.DiffieHellmanTag,
			BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag,
			BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag
		};

		/// <summary>
		/// Each of the four maps holds None plus every tag in _dsaTags and _dhTags, nine entries in
		/// all; any other tag makes the matching extension method throw.
		/// </summary>
		private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> _privateKeyTagsMap = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>
		{
			{BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None},
			{BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag},
			{BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag},
			{BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag},
			{BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DsaTag}
		};

		private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> _publicKeyTagsMap = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>
		{
			{BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None},
			{BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag},
			{BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag},
			{BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag},
			{BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DsaTag}
		};

		private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> _concreteToGenericTagsMap = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>
		{
			{BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None},
			{BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericDsaTag},
			{BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericDsaTag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericDsaTag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag},
			{BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag},
			{BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DsaTag}
		};

		/// <summary>
		/// Pairs DSA and ECDH tags of the same kind in both directions, so applying ToComplementTag
		/// twice returns the original tag.
		/// </summary>
		private static Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag> _complementTagsMap = new Dictionary<BCryptAsymmetricAlgorithmTag, BCryptAsymmetricAlgorithmTag>
		{
			{BCryptAsymmetricAlgorithmTag.None, BCryptAsymmetricAlgorithmTag.None},
			{BCryptAsymmetricAlgorithmTag.GenericDsaTag, BCryptAsymmetricAlgorithmTag.GenericECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericECDHTag, BCryptAsymmetricAlgorithmTag.GenericDsaTag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicDSATag, BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag, BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag},
			{BCryptAsymmetricAlgorithmTag.GenericPublicECDHTag, BCryptAsymmetricAlgorithmTag.GenericPublicDSATag},
			{BCryptAsymmetricAlgorithmTag.GenericPrivateECDHTag, BCryptAsymmetricAlgorithmTag.GenericPrivateDSATag},
			{BCryptAsymmetricAlgorithmTag.DiffieHellmanTag, BCryptAsymmetricAlgorithmTag.DsaTag},
			{BCryptAsymmetricAlgorithmTag.DsaTag, BCryptAsymmetricAlgorithmTag.DiffieHellmanTag}
		};

		/// <summary>
		/// Exception factory that both X25519 readers pass to PacketStream.ReadZeros for the zero
		/// block.
		/// </summary>
		private static Func<Exception> _blobReadZerosErrorFunc = () => new CryptographicException("Unexpected EC key blob data.");

		/// <summary>
		/// The first byte of an encoded EC point (SEC 1); only the uncompressed form (0x04) is used here.
		/// </summary>
		private enum PublicKeyFormat : byte
		{
			Uncompressed = 4,
		}
	}
}
