/*
 * Adapts an RSA key factory found by name to the key-creation interface, wrapping each key in
 * nskib. Names it cannot serve fall back to RSAManaged, and FIPS-only mode yields null.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;


namespace swhhl
{
	internal class hbjzi : uqomr
	{
		private readonly pjwql factory;


		private hbjzi(pjwql factory)
		{
			this.factory = factory;
		}


		public static uqomr axkeu(string algorithm)
		{
			if (CryptoHelper.UseFipsAlgorithmsOnly)
				return null;

			pjwql rsaFactory = pjwql.cejae(algorithm);
			if (rsaFactory == null)
				return RSAManaged.nmvvp(algorithm);
			else
				return new hbjzi(rsaFactory);
		}


		#region uqomr

		pvqbv uqomr.hvsrp(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKeyInfo)
		{
			dzent key = factory.qagwt(privateKeyInfo);
			// Private and generated keys pass the same object twice, while public imports pass
			// null as the second argument.
			return new nskib(key, key);
		}

		pvqbv uqomr.kbgjr(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKeyInfo)
		{
			return new nskib(factory.qokhw(publicKeyInfo), null);
		}

		pvqbv uqomr.tvvjc()
		{
			dzent key = factory.sifni();
			return new nskib(key, key);
		}

		#endregion
	}
}
