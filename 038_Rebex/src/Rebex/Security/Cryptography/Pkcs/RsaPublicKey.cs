/*
 * Holds an RSA public key as a two-element ASN.1 sequence of modulus and exponent. A decoded
 * sequence with fewer than two elements makes Finish throw. Save writes the sequence back, and
 * GetParameters returns trimmed RSAParameters.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal class RsaPublicKey : IAsn1Node
	{
		private readonly IntegerNode _modulus = new IntegerNode();
		private readonly IntegerNode _exponent = new IntegerNode();
		private bool _ok;

		public RsaPublicKey()
		{
		}

		public RsaPublicKey(RSAParameters rp)
		{
			// These assignments replace the empty nodes from the field initializers with the given
			// values.
			_modulus = new IntegerNode(rp.Modulus, false);
			_exponent = new IntegerNode(rp.Exponent, false);
		}

		public RSAParameters GetParameters()
		{
			var p = new RSAParameters();
			p.Modulus = IntegerNode.Trim(_modulus.Value);
			p.Exponent = IntegerNode.Trim(_exponent.Value);
			return p;
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		/// <summary>
		/// Position 0 is the modulus and position 1 the exponent. Reaching position 1 marks the key
		/// as complete, and any further elements get no node.
		/// </summary>
		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				case 0:
					return _modulus;
				case 1:
					_ok = true;
					return _exponent;
				default:
					return null;
			}
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Finish()
		{
			if (!_ok)
			{
				throw new CryptographicException("Invalid RsaPublicKey.");
			}
		}

		public void Save(Asn1Encoder output)
		{
			output.WriteSequence(_modulus, _exponent);
		}
	}
}
