// Written from its callers (fxvya in zkakp.cs, AlgorithmFactory): the .NET platform's RSA and DSA keys as an algorithm factory.
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Makes RSA and DSA keys of the platform (RSA.Create, DSA.Create), wrapped in rgbla, for an
	/// algorithm name such as jhege.vjutg reads it.
	/// </summary>
	internal sealed class llpcy : itggd
	{
		private readonly AsymmetricKeyAlgorithmId algorithm;

		private readonly int keySize;

		private llpcy(AsymmetricKeyAlgorithmId algorithm, int keySize)
		{
			this.algorithm = algorithm;
			this.keySize = keySize;
		}

		/// <summary>
		/// Returns the factory for an RSA or DSA algorithm name, or null for any other name.
		/// </summary>
		internal static llpcy sueuc(string name)
		{
			if (name == null || !jhege.vjutg(name, out AsymmetricKeyAlgorithmId id, out int size))
			{
				return null;
			}
			if (id != AsymmetricKeyAlgorithmId.RSA && id != AsymmetricKeyAlgorithmId.DSA)
			{
				return null;
			}
			return new llpcy(id, size);
		}

		/// <summary>
		/// A platform key holding the key pair.
		/// </summary>
		internal rgbla iqhib(bbaen privateKey)
		{
			if (algorithm == AsymmetricKeyAlgorithmId.RSA)
			{
				RSA rsa = RSA.Create();
				rsa.ImportParameters(privateKey.ocduh());
				return new rgbla(rsa, true);
			}
			DSA dsa = DSA.Create();
			dsa.ImportParameters(privateKey.plqga());
			return new rgbla(dsa, true);
		}

		/// <summary>
		/// A platform key holding the public key only.
		/// </summary>
		internal rgbla fxuqi(ltojo publicKey)
		{
			if (algorithm == AsymmetricKeyAlgorithmId.RSA)
			{
				RSA rsa = RSA.Create();
				rsa.ImportParameters(publicKey.obmsl());
				return new rgbla(rsa, true);
			}
			DSA dsa = DSA.Create();
			dsa.ImportParameters(publicKey.pgvxu());
			return new rgbla(dsa, true);
		}

		/// <summary>
		/// A platform key with a new key pair of the name's size.
		/// </summary>
		internal rgbla ftudr()
		{
			if (algorithm == AsymmetricKeyAlgorithmId.RSA)
			{
				return new rgbla(RSA.Create(keySize), true);
			}
			return new rgbla(DSA.Create(keySize), true);
		}

		ehhym itggd.beycr(bbaen privateKey)
		{
			return iqhib(privateKey);
		}

		ehhym itggd.fgemb(ltojo publicKey)
		{
			return fxuqi(publicKey);
		}

		ehhym itggd.fnzri()
		{
			return ftudr();
		}
	}
}
