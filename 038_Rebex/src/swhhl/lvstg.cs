/*
 * Supplies ML-DSA keys whose cryptography lives in an external provider reached only through
 * delegates. jgqdx takes a resolver delegate and registers the assembly of the Type it returns for
 * a null name. It then looks up each operation by name into a Functions table and picks the public
 * key and signature sizes from the algorithm name. Imported and generated keys become MLDsaKey
 * objects that hold an opaque provider key and forward signing, verification and export to those
 * delegates.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex.Security.Cryptography;


namespace swhhl
{
	internal class lvstg : uqomr
	{
		private readonly Functions functions;
		private readonly string name;
		private readonly int publicKeySize;
		private readonly int signatureSize;

		private lvstg(string name, int publicKeySize, int signatureSize, Functions functions)
		{
			this.name = name;
			this.functions = functions;
			this.publicKeySize = publicKeySize;
			this.signatureSize = signatureSize;
		}

		pvqbv uqomr.hvsrp(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKeyInfo)
		{
			bool isSeed;
			// The private key info reports whether it carries a seed or an expanded key. That
			// choice picks the import routine and decides whether the key can later export a seed.
			var keyData = privateKeyInfo.cfdwf(out isSeed);

			object key;
			if (isSeed)
				key = functions.ImportPrivateSeed(keyData);
			else
				key = functions.ImportPrivateKey(keyData);

			return new MLDsaKey(name, publicKeySize, signatureSize, functions, key, isSeed);
		}

		pvqbv uqomr.kbgjr(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKeyInfo)
		{
			var key = functions.ImportPublicKey(publicKeyInfo.ToBytes());

			return new MLDsaKey(name, publicKeySize, signatureSize, functions, key, false);
		}

		/// <summary>
		/// Generated keys are marked as having a seed, so their export includes it.
		/// </summary>
		pvqbv uqomr.tvvjc()
		{
			var key = functions.GenerateKey();

			return new MLDsaKey(name, publicKeySize, signatureSize, functions, key, true);
		}


		internal static uqomr jgqdx(string algorithm, object provider)
		{
			// A provider that is not a string-to-object resolver, or whose null lookup is not a
			// Type, yields null rather than an exception.
			var resolver = provider as kgbsq<string, object>;
			if (resolver == null)
				return null;

			var type = resolver(null) as Type;
			if (type == null)
				return null;

			CryptoHelper.sgucy(type.Assembly);

			var resolvedFunctions = new Functions(resolver);

			// Unknown names give null. Each known name fixes the public key and signature byte
			// sizes used by KeySize and by the verify length check.
			switch (algorithm)
			{
				case "mldsa44":
					return new lvstg(algorithm, 1312, 2420, resolvedFunctions);
				case "mldsa65":
					return new lvstg(algorithm, 1952, 3309, resolvedFunctions);
				case "mldsa87":
					return new lvstg(algorithm, 2592, 4627, resolvedFunctions);
				default:
					return null;
			}
		}

		internal static bool ludqv
		{
			get
			{
				return vcffw.wmwcz();
			}
		}


		#region types

		private class Functions
		{
			public readonly mrdfz<object> GenerateKey;
			public readonly kgbsq<byte[], object> ImportPrivateSeed;
			public readonly kgbsq<byte[], object> ImportPrivateKey;
			public readonly kgbsq<byte[], object> ImportPublicKey;
			public readonly kgbsq<object, byte[]> ExportPublicKey;
			public readonly kgbsq<object, byte[]> ExportPrivateKey;
			public readonly kgbsq<object, byte[]> ExportPrivateSeed;
			public readonly vsckm<object, byte[], byte[], byte[]> SignMessage;
			public readonly bnull<object, byte[], byte[], byte[], bool> VerifyMessage;
			public readonly Action<object> Dispose;


			/// <summary>
			/// Every operation is fetched by name and cast to its delegate type, so a provider
			/// returning a different delegate type throws InvalidCastException here.
			/// </summary>
			public Functions(kgbsq<string, object> resolver)
			{
				this.GenerateKey = (mrdfz<object>)resolver("GenerateKey");
				this.ImportPrivateSeed = (kgbsq<byte[], object>)resolver("ImportPrivateSeed");
				this.ImportPrivateKey = (kgbsq<byte[], object>)resolver("ImportPrivateKey");
				this.ImportPublicKey = (kgbsq<byte[], object>)resolver("ImportPublicKey");
				this.ExportPublicKey = (kgbsq<object, byte[]>)resolver("ExportPublicKey");
				this.ExportPrivateKey = (kgbsq<object, byte[]>)resolver("ExportPrivateKey");
				this.ExportPrivateSeed = (kgbsq<object, byte[]>)resolver("ExportPrivateSeed");
				this.SignMessage = (vsckm<object, byte[], byte[], byte[]>)resolver("SignMessage");
				this.VerifyMessage = (bnull<object, byte[], byte[], byte[], bool>)resolver("VerifyMessage");
				this.Dispose = (Action<object>)resolver("Dispose");
			}
		}

		private class MLDsaKey : pvqbv, pygxh, rxkaf
		{
			private readonly Functions functions;
			private readonly string name;
			private readonly int publicKeySize;
			private readonly int signatureSize;

			/// <summary>
			/// Opaque provider object passed back into every delegate; its type is never inspected
			/// here.
			/// </summary>
			private readonly object key;
			private readonly bool hasSeed;

			public string jdzhr { get { return name; } }

			public AsymmetricKeyAlgorithmId svemh { get { return AsymmetricKeyAlgorithmId.MLDsa; } }

			/// <summary>
			/// Reported as the public key size in bits, e.g. 1312 bytes for mldsa44 gives 10496.
			/// </summary>
			public int KeySize { get { return publicKeySize * 8; } }

			public MLDsaKey(string name, int publicKeySize, int signatureSize, Functions functions, object key, bool hasSeed)
			{
				this.name = name;
				this.publicKeySize = publicKeySize;
				this.signatureSize = signatureSize;
				this.key = key;
				this.functions = functions;
				this.hasSeed = hasSeed;
			}

			public byte[] ozqcb(byte[] message, bydea parameters)
			{
				return functions.SignMessage(key, message, parameters.pmymp);
			}

			public bool sjpgb(byte[] message, byte[] signature, bydea parameters)
			{
				// A signature of the wrong length is rejected without calling the provider.
				if (signature.Length != signatureSize)
					return false;

				return functions.VerifyMessage(key, message, signature, parameters.pmymp);
			}

			System.Security.Cryptography.CspParameters pygxh.ysord()
			{
				return null;
			}

			Rebex.Security.Cryptography.Pkcs.PublicKeyInfo pygxh.xdids()
			{
				var publicKey = functions.ExportPublicKey(this.key);
				return new Rebex.Security.Cryptography.Pkcs.PublicKeyInfo(
					Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier.ktwku(this.name),
					publicKey);
			}

			Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo pygxh.cplfq(bool includePrivate)
			{
				// Export always includes the expanded private key and the public key, and includes
				// the seed only when the key came from a seed import or generation.
				var seed = hasSeed ? functions.ExportPrivateSeed(this.key) : null;
				var privateKey = functions.ExportPrivateKey(this.key);
				var publicKey = functions.ExportPublicKey(this.key);

				return new Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo(
					new xljbc(name, seed, privateKey),
					publicKey,
					Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier.ktwku(name));
			}
		}

		#endregion
	}
}
