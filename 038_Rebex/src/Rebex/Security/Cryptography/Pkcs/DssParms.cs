/*
 * Decodes and encodes a DSA parameter set stored as an ASN.1 SEQUENCE of three integers p, q and
 * g. While decoding, Begin checks that the outer element is a SEQUENCE, CreateNode routes children
 * 0, 1 and 2 into _p, _q and _g, and Finish throws if the third child never arrived. Parse runs
 * that decode, then builds DSAParameters from the trimmed values and adds J.
 */
using System;
using System.Security.Cryptography;

using Rebex.Security.Cryptography.Asn1;
using Rebex.Utils.Numeric;

namespace Rebex.Security.Cryptography.Pkcs
{
	/// <summary>
	/// Dss-Parms ::= SEQUENCE {
	///     p             INTEGER,
	///     q             INTEGER,
	///     g             INTEGER
	/// }
	/// </summary>
	internal class DssParms: IAsn1Node
	{
		readonly IntegerNode _p = new IntegerNode();
		readonly IntegerNode _q = new IntegerNode();
		readonly IntegerNode _g = new IntegerNode();

		bool _ok = false;

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch(position)
			{
				case 0: return _p;
				case 1: return _q;
				// _ok is set only when the third child is requested, so fewer than three integers
				// fails in Finish.
				case 2: _ok = true; return _g;
				default: return null;
			}
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count) {}

		void IAsn1Node.Finish()
		{
			if(!_ok) throw new CryptographicException("Invalid DssParms.");
		}

		/// <exclude/>
		public void Save(Asn1Encoder output)
		{
			output.WriteSequence(_p, _q, _g);
		}

		internal DssParms() {}

		internal DssParms(IntegerNode p, IntegerNode q, IntegerNode g)
		{
			_p = p;
			_q = q;
			_g = g;
		}

		/// <exclude/>
		public DSAParameters GetDSAParameters()
		{
			return new DSAParameters
			{
				P = IntegerNode.Trim(_p.Value),
				Q = IntegerNode.Trim(_q.Value),
				G = IntegerNode.Trim(_g.Value)
			};
		}

		internal static DSAParameters Parse(byte[] pqg)
		{
			var parms = new DssParms();
			Asn1Decoder.Decode(parms, pqg);

			var p = parms.GetDSAParameters();

			var ps = BigInt.FromBE(p.P);
			var qs = BigInt.FromBE(p.Q);
			// Integer division gives J; for example, p = 23 and q = 11 gives (22) / 11 = 2.
			var igs = (ps - 1) / qs;
			p.J = igs.ToArrayBE(false);

			return p;
		}
	}
}
