// Written from its callers (ltfaq, nlgdm, AlgorithmFactory): the Diffie-Hellman key algorithm base.
using System;
using System.Security.Cryptography;
using DiffieHellmanParameters = Rebex.Security.Cryptography.DiffieHellmanParameters;

namespace przdo
{
	/// <summary>
	/// A Diffie-Hellman key: imports a group with its values (wthwq), generates a key of a size
	/// (aqpym), exports the parameters (ysrpq, without the private value when remainPublic) and
	/// agrees a secret with another party's public value (kndil).
	/// </summary>
	internal abstract class eukln : ehhym, iwgxc, IDisposable
	{
		public string plgvy
		{
			get { return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman.ToString(); }
		}

		public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId tdogy
		{
			get { return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman; }
		}

		public abstract int KeySize { get; }

		public abstract void wthwq(DiffieHellmanParameters parameters);

		public abstract void aqpym(int keySize);

		public abstract DiffieHellmanParameters ysrpq(bool remainPublic);

		public abstract byte[] kndil(byte[] otherPublicKey);

		/// <summary>
		/// A random private value for a group of the size given in bits: as many bytes as the
		/// modulus, the top byte cleared so that it stays below the modulus.
		/// </summary>
		internal static byte[] eoaxg(int keySize)
		{
			byte[] value = new byte[(keySize + 7) / 8];
			RandomNumberGenerator.Fill(value);
			value[0] = 0;
			return value;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
