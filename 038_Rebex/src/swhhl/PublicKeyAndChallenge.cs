/*
 * Holds a public key info and a challenge. Each is created when the decoder asks for child index 0
 * or 1, and fpofk later checks that both were created. For output, htbet passes both to vnppn in
 * the same index order.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	/// <summary>
	/// Represents a public key and challenge.
	/// </summary>
	internal class PublicKeyAndChallenge : qspwr
	{
		/// <summary>
		/// Valid only once decoding has created the challenge; before that the null field makes
		/// ToString throw.
		/// </summary>
		public string Challenge
		{
			get
			{
				return challenge.ToString();
			}
		}

		/// <summary>
		/// Like Challenge, this needs the public key info to have been decoded first.
		/// </summary>
		public RSAParameters GetRSAParameters()
		{
			return publicKeyInfo.GetRSAParameters();
		}

		/// <summary>
		/// Initializes a new instance of <see cref="PublicKeyAndChallenge"/>.
		/// </summary>
		internal PublicKeyAndChallenge()
		{
		}

		#region EXPORT

		public PublicKeyInfo PublicKey
		{
			get
			{
				return publicKeyInfo;
			}
		}

		#endregion

		#region DECODING

		void qspwr.fzeuh(yttwy p0, bool p1, int p2)
		{
			jewlp.jkxus(yttwy.qbapg, p0, p1);
		}

		qspwr qspwr.cvkbv(yttwy p0, bool p1, int p2)
		{
			// Index 0 creates the public key info and index 1 the challenge; any other index
			// yields null. The new object is returned so that the child can be decoded into it.
			switch (p2)
			{
				case 0:
					// PublicKeyInfo
					publicKeyInfo = new PublicKeyInfo();
					return publicKeyInfo;
				case 1:
					// Challenge
					challenge = new ctkio();
					return challenge;
				default:
					return null;
			}
		}

		void qspwr.qxkve(byte[] p0, int p1, int p2)
		{
		}

		/// <summary>
		/// Throws if index 0 or 1 was never requested.
		/// </summary>
		void qspwr.fpofk()
		{
			if (publicKeyInfo == null)
				throw new CryptographicException("Public key info not found in public key and challenge.");
			if (challenge == null)
				throw new CryptographicException("Challenge not found in public key and challenge.");
		}
		#endregion

		void qspwr.htbet(notaa p0)
		{
			// Array order matches the indices in cvkbv.
			p0.vnppn(new qspwr[2]
			{
				// PublicKeyInfo
				publicKeyInfo,
				// Challenge
				challenge
			});
		}

		/// <summary>
		/// Public key info.
		/// </summary>
		private PublicKeyInfo publicKeyInfo;

		/// <summary>
		/// Challenge.
		/// </summary>
		private ctkio challenge;
	}
}
