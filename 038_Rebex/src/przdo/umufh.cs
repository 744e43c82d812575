// Written from its callers (bbaen, ltfaq, mnbid, SshEcdsaKeyFormat, Rebex.Common.2), after lcfzw.ECPrivateKey: the SEC 1 ECPrivateKey.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// An elliptic curve private key: version 1, the private value, the curve [0] and the public
	/// point [1], both optional.
	/// </summary>
	internal class umufh : xhzls
	{
		private readonly henaf version;
		private iwlcz privateKey;
		private gqlkt parameters;
		private zvujo publicKey;

		/// <summary>Gets the curve's OID, or null.</summary>
		public gqlkt jbphu
		{
			get { return parameters; }
		}

		/// <summary>Gets the private value.</summary>
		public iwlcz fyidp
		{
			get { return privateKey; }
		}

		/// <summary>Gets the public point, or null.</summary>
		public zvujo setnt
		{
			get { return publicKey; }
		}

		public umufh()
		{
			version = new henaf();
			privateKey = new iwlcz();
		}

		/// <summary>
		/// The curve may be null; then the key is not padded and the parameters are omitted. The
		/// version is always 1.
		/// </summary>
		public umufh(byte[] privateKey, byte[] publicKey, dyuiq curve)
		{
			if (privateKey == null)
				throw new ArgumentNullException(StringTable.Get(14044));
			version = new henaf(1);
			if (curve != null)
			{
				privateKey = FitToCurve(privateKey, curve.coxkm);
				parameters = new gqlkt(curve);
			}
			if (publicKey != null)
				this.publicKey = new zvujo(publicKey, 0);
			this.privateKey = new iwlcz(privateKey);
		}

		/// <summary>
		/// Pads or trims the private value to the curve's key length.
		/// </summary>
		private static byte[] FitToCurve(byte[] key, string curveOid)
		{
			int bits = jhege.ehmjb(curveOid);
			try
			{
				return henaf.vbslb(key, (bits + 7) / 8, (bits + 7) / 8);
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(StringTable.Get(24712), ex);
			}
		}

		/// <summary>
		/// Decodes the private value and the public point (null when absent).
		/// </summary>
		internal static void ogtzl(byte[] data, out byte[] privateValue, out byte[] publicValue)
		{
			umufh key = new umufh();
			fcgca.bktbh(key, data);
			privateValue = key.privateKey.ihtaf;
			publicValue = key.publicKey != null ? key.publicKey.qgelj : null;
		}

		internal static umufh ehzfw(gxlhl keyParameters)
		{
			string curveOid = jhege.vvhuf(keyParameters.wctgt);
			if (curveOid == null)
				throw new CryptographicException(StringTable.Get(25447));
			if (keyParameters.roaaf == null)
				throw new CryptographicException(StringTable.Get(25428));
			byte[] publicKey = haxeg.poabb(keyParameters, keyParameters.wctgt);
			return new umufh(keyParameters.roaaf, publicKey, (dyuiq)curveOid);
		}

		/// <summary>
		/// Decodes a key; a curve name is applied only when the data carries no parameters and the
		/// name resolves.
		/// </summary>
		internal static umufh ohcqu(byte[] data, string curve)
		{
			umufh key = new umufh();
			try
			{
				fcgca.bktbh(key, data);
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(StringTable.Get(25404), ex);
			}
			if (key.privateKey == null)
				throw new CryptographicException(StringTable.Get(25428));
			if (curve != null && key.parameters == null)
			{
				string curveOid = jhege.vvhuf(curve);
				if (curveOid != null)
					key = new umufh(key.privateKey.ihtaf, key.publicKey != null ? key.publicKey.qgelj : null, (dyuiq)curveOid);
			}
			return key;
		}

		internal static byte[] ulhsc(byte[] data, string curve)
		{
			return qiytt.dznqq(ohcqu(data, curve));
		}

		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}

		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0:
					return version;
				case 1:
					return privateKey;
				case 65536:
					parameters = new gqlkt();
					return new wvjhr(parameters, 0);
				case 65537:
					publicKey = new zvujo();
					return new wvjhr(publicKey, 1);
				default:
					return null;
			}
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
			// Without curve parameters the private value keeps its decoded length.
			if (parameters == null)
				return;
			byte[] key = FitToCurve(privateKey.ihtaf, parameters.exzla.coxkm);
			if (key.Length != privateKey.ihtaf.Length)
				privateKey = new iwlcz(key);
		}

		void xhzls.xshbp(qiytt writer)
		{
			List<xhzls> values = new List<xhzls>();
			values.Add(version);
			values.Add(privateKey);
			if (parameters != null)
				values.Add(new wvjhr(parameters, 0));
			if (publicKey != null)
				values.Add(new wvjhr(publicKey, 1));
			writer.qknqc(values);
		}
	}
}
