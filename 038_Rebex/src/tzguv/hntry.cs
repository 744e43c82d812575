using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal class hntry : yerdc, lbxco, vnhee
	{
		private readonly iychk curveName;
		[wetpl] private Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize;

		public hntry(iychk complexName, Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmKeySize keySize)
		{
			if (complexName == null)
			{
				throw new ArgumentNullException(@"complexName");
			}

			this.keySize = keySize;
			this.curveName = complexName;
		}

		/// <summary>
		/// Both halves of the curve OID path are taken from the blob. Other curves keep only the
		/// private data, with null passed in the public slot, after vouon.gjobs adjusts it against
		/// the curve's qbqmw value.
		/// </summary>
		public kdffz idczt(byte[] keyBlob)
		{
			if (keyBlob == null)
			{
				throw new ArgumentNullException(@"keyBlob");
			}

			Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId = this.curveName.mpuyq;
			if (algorithmId != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa && algorithmId != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH)
			{
				throw new CryptographicException(@"Unexpected key type.");
			}

			qnbce algIdAndParameters = uvwul.unjkc(this.curveName.qbqmw);
			if (algIdAndParameters.rgmcf.xtwrs == "1.3.101.110")
			{
				byte[] publicKey, privateKey;
				iskgh.ryebx(keyBlob, out publicKey, out privateKey);
				return new kdffz(algIdAndParameters, publicKey, privateKey, algorithmId);
			}

			byte[] privateKeyData = iskgh.bkwja(keyBlob);
			privateKeyData = vouon.gjobs(privateKeyData, this.curveName.qbqmw);
			return new kdffz(algIdAndParameters, privateKeyData, null, algorithmId);
		}

		public byte[] ijqlt(kdffz privateKeyInfo)
		{
			if (privateKeyInfo == null)
			{
				throw new ArgumentNullException(@"privateKeyInfo");
			}

			byte[] privateKeyData = privateKeyInfo.djpbj();
			Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag algorithmTag = iskgh.gvzgj(this.curveName.bqpmi);
			int sizeInBytes = this.keySize.SizeInBytes;
			if (privateKeyInfo.jubwj.rgmcf.xtwrs == "1.3.101.110")
			{
				byte[] publicKeyData = privateKeyInfo.usrxp();
				return iskgh.onnru(privateKeyData, publicKeyData, algorithmTag, sizeInBytes);
			}

			return iskgh.pkutr(privateKeyData, algorithmTag, sizeInBytes);
		}

		/// <summary>
		/// The Montgomery flag changes how iskgh.wcbsr extracts the public point from the blob.
		/// </summary>
		public atias iidzf(byte[] keyBlob)
		{
			if (keyBlob == null)
			{
				throw new ArgumentNullException(@"keyBlob");
			}

			qnbce algIdAndParameters = uvwul.unjkc(this.curveName.qbqmw);
			bool isMontgomery = algIdAndParameters.rgmcf.xtwrs == "1.3.101.110";
			byte[] publicKeyData = iskgh.wcbsr(keyBlob, isMontgomery);
			return new atias(algIdAndParameters, publicKeyData);
		}

		/// <summary>
		/// The flag is read from the key info's own algorithm OID, not from the configured curve.
		/// The tag comes from iskgh.kleqf, which differs from the gvzgj call used for private
		/// export.
		/// </summary>
		public byte[] lpeyn(atias publicKeyInfo)
		{
			if (publicKeyInfo == null)
			{
				throw new ArgumentNullException(@"publicKeyInfo");
			}

			bool isMontgomery = publicKeyInfo.buvzz.rgmcf.xtwrs == "1.3.101.110";
			Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag algorithmTag = iskgh.kleqf(this.curveName.bqpmi);
			return iskgh.tdego(publicKeyInfo.qsmqm(), algorithmTag, this.keySize.SizeInBytes, isMontgomery);
		}
	}
}
