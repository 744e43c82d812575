using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Utils.Numeric;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal class RsaPrivateKey : IAsn1Node
	{
		private readonly IntegerNode _version;
		private readonly IntegerNode _modulus;
		private readonly IntegerNode _exponent;
		private readonly IntegerNode _d;
		private readonly IntegerNode _p;
		private readonly IntegerNode _q;
		private readonly IntegerNode _dp;
		private readonly IntegerNode _dq;
		private readonly IntegerNode _inverseq;
		private RawNode _otherPrimeInfos;
		private bool _ok;

        public RsaPrivateKey()
		{
			_version = new IntegerNode();
			_modulus = new IntegerNode();
			_exponent = new IntegerNode();
			_d = new IntegerNode();
			_p = new IntegerNode();
			_q = new IntegerNode();
			_dp = new IntegerNode();
			_dq = new IntegerNode();
			_inverseq = new IntegerNode();
		}

        public RsaPrivateKey(RSAParameters rp)
		{
			_version = new IntegerNode(0);
			_modulus = new IntegerNode(rp.Modulus, false);
			_exponent = new IntegerNode(rp.Exponent, false);
			_d = new IntegerNode(rp.D, false);
			_p = new IntegerNode(rp.P, false);
			_q = new IntegerNode(rp.Q, false);
			if (rp.DP == null || rp.DQ == null)
			{
				// DP and DQ are derived when missing, as D mod (P-1) and D mod. For example,
				// P=5, Q=11, D=27 gives DP=27 mod 4=3 and DQ=27 mod 10=7.
				BigInt p = BigInt.FromBE(rp.P) - 1;
				BigInt q = BigInt.FromBE(rp.Q) - 1;
				BigInt d = BigInt.FromBE(rp.D);

				var dp = d.Mod(p);
				var dq = d.Mod(q);

				_dp = new IntegerNode(dp.ToArrayBE(false), false);
				_dq = new IntegerNode(dq.ToArrayBE(false), false);
			}
			else
			{
				_dp = new IntegerNode(rp.DP, false);
				_dq = new IntegerNode(rp.DQ, false);
			}
			_inverseq = new IntegerNode(rp.InverseQ, false);
		}

		/// <summary>
		/// The public blob holds the name, then E before N. The private blob holds D, P, Q and U,
		/// and U is stored as InverseQ. The blobs carry no DP or DQ, so these are always computed
		/// here.
		/// </summary>
		internal RsaPrivateKey(BinaryReader publicKey, BinaryReader privateKey)
		{
			byte[] ssh_rsa = PrivateKeyInfo.ReadData(publicKey);
			if (ssh_rsa.Length != 7 || EncodingTools.ASCII.GetString(ssh_rsa, 0, ssh_rsa.Length) != "ssh-rsa")
			{
				throw new CryptographicException("Invalid RSA private key.");
			}
			var e = PrivateKeyInfo.ReadData(publicKey);
			var n = PrivateKeyInfo.ReadData(publicKey);
			var d = PrivateKeyInfo.ReadData(privateKey);
			var p = PrivateKeyInfo.ReadData(privateKey);
			var q = PrivateKeyInfo.ReadData(privateKey);
			var u = PrivateKeyInfo.ReadData(privateKey);
			_version = new IntegerNode(0);
			_modulus = new IntegerNode(n, false);
			_exponent = new IntegerNode(e, false);
			_d = new IntegerNode(d, false);
			_p = new IntegerNode(p, false);
			_q = new IntegerNode(q, false);
			_inverseq = new IntegerNode(u, false);
			BigInt b_p = BigInt.FromBE(p) - 1;
			BigInt b_q = BigInt.FromBE(q) - 1;
			BigInt b_d = BigInt.FromBE(d);
			var dp = b_d.Mod(b_p);
			var dq = b_d.Mod(b_q);
			_dp = new IntegerNode(dp.ToArrayBE(false), false);
			_dq = new IntegerNode(dq.ToArrayBE(false), false);
		}

		public RSAParameters GetParameters()
		{
			var p = new RSAParameters();
			p.Modulus = IntegerNode.Trim(_modulus.Value);
			// Bounds come from the trimmed modulus length. D is checked against the full length
			// and the CRT values against half of it. For example, a 256-byte modulus gives 128 for
			// P and Q. A 257-byte modulus also gives 128.
			int half = p.Modulus.Length;
			p.Exponent = IntegerNode.Trim(_exponent.Value);
			p.D = IntegerNode.Trim(_d.Value, half, half + 1);
			half >>= 1;
			p.P = IntegerNode.Trim(_p.Value, half, half + 1);
			p.Q = IntegerNode.Trim(_q.Value, half, half + 1);
			p.DP = IntegerNode.Trim(_dp.Value, half, half + 1);
			p.DQ = IntegerNode.Trim(_dq.Value, half, half + 1);
			p.InverseQ = IntegerNode.Trim(_inverseq.Value, half, half + 1);
			return p;
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			// Children follow the RSAPrivateKey field order. Reaching position 8 (InverseQ) marks
			// the key complete, so Finish rejects any sequence with fewer than nine fields.
			switch (position)
			{
				case 0:
					return _version;
				case 1:
					return _modulus;
				case 2:
					return _exponent;
				case 3:
					return _d;
				case 4:
					return _p;
				case 5:
					return _q;
				case 6:
					return _dp;
				case 7:
					return _dq;
				case 8:
					_ok = true;
					return _inverseq;
				case 9:
					// An optional tenth field is kept raw so that Save writes it back unchanged.
					_otherPrimeInfos = new RawNode();
					return _otherPrimeInfos;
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
				throw new CryptographicException("Invalid RsaPrivateKey.");
			}
		}

		public void Save(Asn1Encoder output)
		{
			if (_otherPrimeInfos == null)
			{
				output.WriteSequence(_version, _modulus, _exponent, _d, _p, _q, _dp, _dq, _inverseq);
				return;
			}
			output.WriteSequence(_version, _modulus, _exponent, _d, _p, _q, _dp, _dq, _inverseq, _otherPrimeInfos);
		}
	}
}
