using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl
{
	internal class hwscb : fopru, ojmua, xyhdp
	{
		private readonly eixew complexName;

		[oasrs]
		private amwqy context;

		public hwscb(eixew p0, amwqy p1)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("complexName");
			}
			context = p1;
			complexName = p0;
		}

		public PrivateKeyInfo lrvkf(byte[] p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("keyBlob");
			}
			AsymmetricKeyAlgorithmId algorithmId = complexName.hxqoc;
			// Only the ECDsa and ECDH ids are accepted; any other algorithm id fails before the
			// blob is parsed.
			if (algorithmId != AsymmetricKeyAlgorithmId.ECDsa && algorithmId != AsymmetricKeyAlgorithmId.ECDH)
			{
				throw new System.Security.Cryptography.CryptographicException("Unexpected key type.");
			}
			AlgorithmIdentifier algorithm = nvmaz.acsmm(complexName.lfxqz);
			if (algorithm.Oid.Value == "1.3.101.110")
			{
				// For this OID the blob is split into a private and a public part and both are
				// kept; other keys keep only the private value, after ycpuo.emyed processes it
				// with complexName.lfxqz.
				fploq.utlbt(p0, out var privateKey, out var publicKey);
				return new PrivateKeyInfo(algorithm, privateKey, publicKey, algorithmId);
			}
			byte[] keyData = fploq.czlpq(p0);
			keyData = ycpuo.emyed(keyData, complexName.lfxqz);
			return new PrivateKeyInfo(algorithm, keyData, null, algorithmId);
		}

		public byte[] hmcmg(PrivateKeyInfo p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("privateKeyInfo");
			}
			byte[] privateKey = p0.mosuh();
			jguca curve = fploq.mthgh(complexName.cufav);
			// The size comes from the shared context rather than from the key, so both write paths
			// depend on context.rcloc.
			int keySize = context.rcloc;
			if (p0.KeyAlgorithm.Oid.Value == "1.3.101.110")
			{
				byte[] publicKey = p0.bejvf();
				return fploq.hslyl(privateKey, publicKey, curve, keySize);
			}
			return fploq.nqnnk(privateKey, curve, keySize);
		}

		public PublicKeyInfo meiis(byte[] p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("keyBlob");
			}
			AlgorithmIdentifier algorithm = nvmaz.acsmm(complexName.lfxqz);
			bool isX25519 = algorithm.Oid.Value == "1.3.101.110";
			byte[] publicKey = fploq.uiyta(p0, isX25519);
			return new PublicKeyInfo(algorithm, publicKey);
		}

		public byte[] gsamd(PublicKeyInfo p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("publicKeyInfo");
			}
			bool isX25519 = p0.KeyAlgorithm.Oid.Value == "1.3.101.110";
			jguca curve = fploq.dvozj(complexName.cufav);
			byte[] keyBlob = fploq.vteww(p0.ToBytes(), curve, context.rcloc, isX25519);
			return keyBlob;
		}
	}
}
