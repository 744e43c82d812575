/*
 * Decodes and re-encodes an ASN.1 SEQUENCE of a public key info followed by a challenge string.
 * The ASN.1 decoder drives it through the IAsn1Node callbacks: CreateNode supplies one child node
 * per position, Finish checks that both children were found, and Save writes them back in the same
 * order.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal class PublicKeyAndChallenge: IAsn1Node
	{
		private PublicKeyInfo _spki;
		private StringNode _challenge;

		/// <summary>
		/// Constructs new object.
		/// </summary>
		internal PublicKeyAndChallenge()
		{
		}

		public string Challenge
		{
			get { return _challenge.ToString(); }
		}

		public RSAParameters GetRSAParameters()
		{
			return _spki.GetRSAParameters();
		}

		public PublicKeyInfo PublicKeyInfo
		{
			get { return _spki; }
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				// Position 0 is the key info and position 1 the challenge; any further element
				// gets no node.
				case 0:
					_spki = new PublicKeyInfo();
					return _spki;
				case 1:
					_challenge = new StringNode();
					return _challenge;
				default:
					return null;
			}
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Finish()
		{
			// Because Finish throws when either child is absent, Challenge and GetRSAParameters
			// have both fields set after a successful decode.
			if (_spki == null)
			{
				throw new CryptographicException("Public key info not found in public key and challenge.");
			}
			if (_challenge == null)
			{
				throw new CryptographicException("Challenge not found in public key and challenge.");
			}
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			output.WriteSequence(new Asn1.IAsn1Node[] { _spki, _challenge });
		}
	}
}
