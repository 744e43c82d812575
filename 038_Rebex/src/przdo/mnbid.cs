/*
 * Converts elliptic-curve keys between key blobs and the ltojo and bbaen key objects for the
 * algorithm given at construction, handing blob layouts to ECCngHelper. The curve comes from the
 * algorithm. A curve whose name matches one specific value goes through the X25519 helper methods,
 * which carry two key parts, and other curves use the standard conversions. Export uses the byte
 * length of the stored key size as the field width.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asymmetric;
using BCryptAsymmetricAlgorithmTag = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag;

namespace przdo
{
	internal class mnbid : ffsok, gtrue, agcex
	{
		private readonly hnlmq algorithm;

		[xueel]
		private aarbj keySize;

		public mnbid(hnlmq key, aarbj strength)
		{
			if (key == null)
			{
				throw new ArgumentNullException(bg.ck(61837));
			}

			keySize = strength;

			algorithm = key;
		}

		public bbaen znuuv(byte[] blob)
		{
			if (blob == null)
			{
				throw new ArgumentNullException(bg.ck(65453));
			}

			Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId = algorithm.wnihq;

			Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId2 = asymmetricKeyAlgorithmId;

			// Only the algorithm with id 5 or ECDH can import a private blob here; any other id
			// throws.
			if ((int)asymmetricKeyAlgorithmId2 != 5 && asymmetricKeyAlgorithmId2 != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(64833));
			}

			ltose eCCurve = jhege.lwfmb(algorithm.lmuka);

			if (eCCurve.ojvdn.coxkm == bg.ck(7317))
			{
				// The two outputs become the two parts of the bbaen, whereas the standard path
				// passes null for the second part.
				ECCngHelper.ConvertPrivateKeyBlobToX25519KeyPair(blob, out var pubA, out var pubB);

				return new bbaen(eCCurve, pubA, pubB, asymmetricKeyAlgorithmId);
			}

			// The private key taken from the blob is passed with the curve id to umufh.ulhsc, and
			// the result is stored as the key's point.
			byte[] point = umufh.ulhsc(ECCngHelper.ConvertPrivateKeyBlobToStandardPrivateKey(blob), algorithm.lmuka);

			return new bbaen(eCCurve, point, null, asymmetricKeyAlgorithmId);
		}

		public byte[] rlfio(bbaen key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(bg.ck(64676));
			}

			byte[] array = key.izcas();

			BCryptAsymmetricAlgorithmTag secretAgreementAlgorithm = ECCngHelper.ToPrivateKeyTag(algorithm.vvbew);

			// The byte length is rounded up from the bit count, for example 66 for a 521-bit key.
			int keyLength = keySize.lckkx;

			if (key.dpbbv.ojvdn.coxkm == bg.ck(7317))
			{
				byte[] privB = key.ckpva();

				return ECCngHelper.ConvertX25519KeyPairToPrivateKeyBlob(array, privB, secretAgreementAlgorithm, keyLength);
			}

			return ECCngHelper.ConvertStandardPrivateKeyToPrivateKeyBlob(array, secretAgreementAlgorithm, keyLength);
		}

		public ltojo ojlfv(byte[] blob)
		{
			if (blob == null)
			{
				throw new ArgumentNullException(bg.ck(65453));
			}

			ltose eCCurve = jhege.lwfmb(algorithm.lmuka);

			// The same curve-name test selects the X25519 form of the raw public key.
			bool forXmls = eCCurve.ojvdn.coxkm == bg.ck(7317);

			byte[] keyVector = ECCngHelper.ConvertPublicKeyBlobToRawPublicKey(blob, forXmls);

			return new ltojo(eCCurve, keyVector);
		}

		public byte[] ppuhj(ltojo key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(bg.ck(64855));
			}

			bool forXmls = key.esrhh.ojvdn.coxkm == bg.ck(7317);

			BCryptAsymmetricAlgorithmTag secretAgreementAlgorithm = ECCngHelper.ToPublicKeyTag(algorithm.vvbew);

			return ECCngHelper.ConvertRawPublicKeyToPublicKeyBlob(key.uhlsp(), secretAgreementAlgorithm, keySize.lckkx, forXmls);
		}
	}
}
