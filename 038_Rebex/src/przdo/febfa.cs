// Written from its callers (ltfaq, nlgdm): a plain stand-in for the Diffie-Hellman key of Windows' CryptoAPI, which this platform has not.
using System;
using System.Security.Cryptography;
using DiffieHellmanParameters = Rebex.Security.Cryptography.DiffieHellmanParameters;

namespace przdo
{
	/// <summary>
	/// The CryptoAPI Diffie-Hellman key. It reports no usable key size (jonmq is 0, uztwe false), as
	/// nlgdm's and ltfaq's checks expect where the provider is missing, and refuses to be made.
	/// </summary>
	internal class febfa : eukln
	{
		public febfa()
		{
			throw new CryptographicException("The CryptoAPI Diffie-Hellman provider is not available on this platform.");
		}

		public febfa(int keySize)
			: this()
		{
		}

		/// <summary>
		/// The largest modulus in bits that the provider takes: 0, none here.
		/// </summary>
		internal static int jonmq()
		{
			return 0;
		}

		/// <summary>
		/// Tells whether the provider generates a modulus of that size: never here.
		/// </summary>
		internal static bool uztwe(int keySize)
		{
			return false;
		}

		public override int KeySize
		{
			get { return 0; }
		}

		public override void wthwq(DiffieHellmanParameters parameters)
		{
			throw new PlatformNotSupportedException();
		}

		public override void aqpym(int keySize)
		{
			throw new PlatformNotSupportedException();
		}

		public override DiffieHellmanParameters ysrpq(bool remainPublic)
		{
			throw new PlatformNotSupportedException();
		}

		public override byte[] kndil(byte[] otherPublicKey)
		{
			throw new PlatformNotSupportedException();
		}
	}
}
