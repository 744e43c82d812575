using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using CryptographicException = System.Security.Cryptography.CryptographicException;

namespace przdo
{
	/// <summary>
	/// Represents a public part of an asymmetric key pair, i.e. a public key.
	/// </summary>
	public class ltojo : ckohx, xhzls
	{
		[NonSerialized]
		private ltose keyAlgorithm = null;
		[NonSerialized]
		private ltose keyAlgorithmCopy = null;
		[NonSerialized]
		private bool isReadOnly = false;
		[NonSerialized]
		private zvujo keyData = new zvujo();
		/// <summary>
		/// Initializes a new instance of this class that contains no public key data.
		/// </summary>
		public ltojo()
		{
		}

		/// <summary>
		/// Initializes a new instance of this class representing the given public RSA key.
		/// </summary>
		/// <param name="parameters">The RSA public key.</param>
		public ltojo(RSAParameters parameters) : this(new hojfz(parameters))
		{
		}

		private ltojo(hojfz keyInfo)
		{
			keyAlgorithm =
				new ltose(
					new dyuiq(bg.ck(6503)),
					new phgfl().nrozr());

			// The RSA key is stored as the DER encoding of its parameters, which is the form obmsl
			// decodes again.
			keyData = new zvujo(qiytt.dznqq(keyInfo), 0);
		}

		/// <summary>
		/// Initializes a new instance of this class representing the given public DSA key.
		/// </summary>
		/// <param name="parameters">The DSA public key.</param>
		public ltojo(DSAParameters parameters)
		{
			henaf P = new henaf(parameters.P, false);
			henaf Q = new henaf(parameters.Q, false);
			henaf G = new henaf(parameters.G, false);
			henaf Y = new henaf(parameters.Y, false);

			DsaDomainParameters parms = new DsaDomainParameters(P, Q, G);

			keyAlgorithm = new ltose(
				new dyuiq(bg.ck(6629)),
				qiytt.dznqq(parms)
			);

			// DSA keeps P, Q and G in the algorithm parameters and only Y in the key data; pgvxu
			// joins them back together.
			keyData = new zvujo(
				qiytt.dznqq(Y), 0
			);
		}

		/// <summary>
		/// Initializes a new instance of this class based on the public key part
		/// of the given <see cref="gxlhl"/> instance.
		/// </summary>
		/// <param name="info">An instance of a PublicKeyInfo object with the public key data.</param>
		/// <seealso cref="gxlhl" />
		internal ltojo(gxlhl info)
		{
			string algNameFromOid = jhege.vvhuf(info.wctgt);
			if (algNameFromOid == null)
				throw new CryptographicException(bg.ck(11402));

			byte[] bytes = haxeg.poabb(info, algNameFromOid);
			if (bytes == null)
				throw new CryptographicException(bg.ck(53656));

			// construct the key
			this.keyAlgorithm = ltose.nrann((dyuiq)bg.ck(6591), (dyuiq)algNameFromOid);
			this.keyData = new zvujo(bytes, 0);
		}

		/// <summary>
		/// Initializes a new instance of this class based on existing algorithm information and public key.
		/// </summary>
		/// <param name="algorithmInfo">The public key algorithm information.</param>
		/// <param name="publicKey">A byte array containing the public key, in an algorithm-specific format.</param>
		internal ltojo(ltose algorithmInfo, byte[] publicKey)
		{
			this.keyAlgorithm = algorithmInfo;
			this.keyData = new zvujo(publicKey, 0);
		}

		/// <summary>
		/// Initializes a new instance of this class based on existing algorithm information and public key.
		/// </summary>
		/// <param name="algorithmInfo">The public key algorithm information.</param>
		/// <param name="publicKey">The public key, in an algorithm-specific format.</param>
		internal ltojo(ltose algorithmInfo, zvujo publicKey)
		{
			this.keyAlgorithm = algorithmInfo;
			this.keyData = publicKey;
		}

		private void EnsureInitialized()
		{
			if (keyAlgorithm == null || keyData == null)
				throw new CryptographicException(bg.ck(10576));
		}
		/// <summary>
		/// Gets the <see cref="ltose" /> instance identifying the algorithm
		/// of the public key.
		/// </summary>
		/// <seealso cref="ltose" />
		/// <value>
		/// An instance of <see cref="ltose" /> representing the
		/// key algorithm.
		/// </value>
		public ltose esrhh
		{
			get 
			{
				if (keyAlgorithm == null)
					return null;

				// The getter hands out a lazily made clone so callers cannot alter the internal
				// algorithm object; the clone is cached and reused until a load resets it.
				if (keyAlgorithmCopy == null)
					keyAlgorithmCopy = keyAlgorithm.rfohl();
				return keyAlgorithmCopy;
			}
		}

		/// <summary>
		/// Returns an algorithm-dependent representation of the public key.
		/// </summary>
		/// <returns>The algorithm-specific public key data.</returns>
		public byte[] uhlsp()
		{
			EnsureInitialized();

			// the array is not deleted during the lifetime of this object so
			// we must copy it to avoid possible modification of its content
			return (byte[])keyData.qgelj.Clone();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("The GetPublicKey method has been deprecated. Use ToBytes() method instead.")]
		public byte[] aiiri()
		{
			return this.uhlsp();
		}

		/// <summary>
		/// Returns a byte array containing the ASN.1 representation of the public
		/// key in <a href="http://tools.ietf.org/html/rfc5280#section-4.1.2.7">SubjectPublicKeyInfo</a>
		/// format.
		/// </summary>
		/// <returns>
		/// A byte array containing the ASN.1 representation of the public key
		/// in <a href="http://tools.ietf.org/html/rfc5280#section-4.1.2.7">SubjectPublicKeyInfo</a>
		/// format.
		/// </returns>
		public byte[] yecnk()
		{
			return qiytt.dznqq(this);
		}

		/// <summary>
		/// Returns a public DSA key as an instance of the <see cref="DSAParameters" />
		/// structure.
		/// </summary>
		/// <seealso cref="DSAParameters" />
		/// <returns>
		/// An instance of the <see cref="DSAParameters" /> structure.
		/// </returns>
		public DSAParameters pgvxu()
		{
			EnsureInitialized();

			if (keyAlgorithm.ojvdn.coxkm != bg.ck(6629))
				throw new CryptographicException(bg.ck(53683));

			DSAParameters parms = keyAlgorithm.mflpe();

			henaf yval = new henaf();
			fcgca.bktbh(yval, this.keyData.qgelj);

			parms.Y = yval.ihtaf;
			return kuzbd.wjmwg(parms);
		}

		/// <summary>
		/// Returns a public RSA key as an instance of the <see cref="RSAParameters" />
		/// structure.
		/// </summary>
		/// <seealso cref="RSAParameters" />
		/// <returns>
		/// An instance of the <see cref="RSAParameters" /> structure.
		/// </returns>
		public RSAParameters obmsl()
		{
			EnsureInitialized();

			if (keyAlgorithm.ojvdn.coxkm != bg.ck(6503))
				throw new CryptographicException(bg.ck(53671));

			hojfz info = new hojfz();
			fcgca.bktbh(info, keyData.qgelj);
			return info.qjmkj();
		}

		/// <summary>
		/// Returns a public ECDSA or ECDH key represented as an instance of the <see cref="ECParameters" /> structure.
		/// </summary>
		/// <returns>An instance of the <see cref="ECParameters" /> structure.</returns>
		/// <exception cref="CryptographicException">The key doesn't represent an ECDH or ECDSA key.</exception>
		public ECParameters ehmqb()
		{
			var info = this.smjbi();

			ECParameters parameters = new ECParameters();
			parameters.Q = new ECPoint();
			parameters.Q.X = info.jgdgs;
			parameters.Q.Y = info.mmgzf;
			parameters.Curve = ECCurve.CreateFromOid(new Oid(jhege.vvhuf(info.wctgt)));

			return parameters;
		}

		/// <summary>
		/// Returns a key as instance of the <see cref="gxlhl" /> class.
		/// </summary>
		/// <seealso cref="gxlhl" />
		/// <returns>
		/// An instance of the <see cref="gxlhl" /> class.
		/// </returns>
		internal gxlhl smjbi()
		{
			EnsureInitialized();

			switch (keyAlgorithm.ejffg())
			{
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.ECDH:
					// An EC-family id with this particular algorithm name is still rejected, so
					// smjbi only returns keys the EC point decoder can handle.
					if (keyAlgorithm.ojvdn.coxkm == bg.ck(7317))
						throw new CryptographicException(bg.ck(56909));
					break;
				default:
					throw new CryptographicException(bg.ck(56923));
			}

			var info = haxeg.kjesw(this.keyData.qgelj);
			info.wctgt = jhege.zkkey(keyAlgorithm);
			return info;
		}

		/// <summary>
		/// Gets the size, in bits, of the public key.
		/// </summary>
		/// <value>
		/// The size, in bits, of the public key.
		/// </value>
		public int ymtvm()
		{
			EnsureInitialized();

			if (keyAlgorithm.ojvdn.coxkm == bg.ck(6503))
			{
				return fxedy.hrjwz(obmsl().Modulus).yszdh();
			}

			if (keyAlgorithm.ojvdn.coxkm == bg.ck(6629))
			{
				return fxedy.hrjwz(pgvxu().P).yszdh();
			}

			// Keys that are neither RSA nor DSA get their size from the curve, so an unknown curve
			// throws instead of returning zero.
			string curveName = jhege.vgaia(keyAlgorithm);
			if (curveName == null)
				throw new CryptographicException(bg.ck(11402));

			// fallback
			return jhege.ehmjb(curveName);
		}

		/// <summary>
		/// Gets the public key algorithm.
		/// </summary>
		/// <value>
		/// The public key algorithm.
		/// </value>
		public KeyAlgorithm ezlbw()
		{
			EnsureInitialized();

			return keyAlgorithm.igluu();
		}

		internal string cyypg()
		{
			EnsureInitialized();

			var algorithmId = keyAlgorithm.ejffg();
			string curveOid;
			int keySizeInBits;

			switch (algorithmId)
			{
				case AsymmetricKeyAlgorithmId.RSA:
					keySizeInBits = fxedy.hrjwz(this.obmsl().Modulus).yszdh();
					return jhege.dyooa(algorithmId, null, keySizeInBits, true);

				case AsymmetricKeyAlgorithmId.DSA:
					keySizeInBits = fxedy.hrjwz(this.pgvxu().P).yszdh();
					return jhege.dyooa(algorithmId, null, keySizeInBits, true);

				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.ECDH:
					// A missing curve OID falls back to a fixed default, so the null check below
					// only matters if that default is itself null.
					curveOid = jhege.vgaia(keyAlgorithm) ?? bg.ck(7297);
					break;

				case AsymmetricKeyAlgorithmId.EdDsa:
					// EdDSA keys return a constant name whatever the key size.
					return bg.ck(7902);

				default:
					throw new CryptographicException(bg.ck(8710));
			}

			if (curveOid == null)
				throw new CryptographicException(bg.ck(11402));

			return jhege.dyooa(algorithmId, curveOid, 0, true);
		}

		void xhzls.egoam(ydwri tag, bool flag, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, flag);
		}
		xhzls xhzls.rledk(ydwri tag, bool flag, int index)
		{
			// Decoding fills children by position: index 0 is the algorithm identifier and index 1
			// the key bits; any other index gets null.
			if (index == 0)
				return keyAlgorithm = new ltose();
			else if (index == 1)
				return keyData = new zvujo();

			return null;
		}
		void xhzls.vszwr(byte[] data, int offset, int count)
		{
		}
		/// <summary>
		/// Runs after decoding and rejects a structure that lacked either child.
		/// </summary>
		void xhzls.qqtyr()
		{
			if (keyAlgorithm == null)
			{
				throw new CryptographicException(bg.ck(56942));
			}

			if (keyData == null)
			{
				throw new CryptographicException(bg.ck(56886));
			}
		}

		void xhzls.xshbp(qiytt writer)
		{
			this.EnsureInitialized();

			writer.upmga(
				new xhzls[] {
					keyAlgorithm,
					keyData
				}
			);
		}
		/// <summary>
		/// Saves the public key to a file in PEM-encoded ASN.1 format.
		/// </summary>
		/// <remarks>
		/// A PEM (Privacy Enhanced Mail) text consists of a base64-encoded ASN.1
		/// encoding of a public key preceded by <c>-----BEGIN PUBLIC KEY-----</c>
		/// header and followed by a <c>-----END PUBLIC KEY-----</c> footer.
		/// <para>When reading a public key from file, use <see
		/// cref="ozeqj.pfcoe(string)" /> which
		/// reads the key file, automatically determines the correct type, and
		/// creates a corresponding instance of <see cref="ckohx"
		/// />.</para>
		/// </remarks>
		/// <param name="path">The file to save the key to.</param>
		public void zbard(string path)
		{
			if (null == path)
			{
				throw new ArgumentNullException(bg.ck(54369));
			}

			using (Stream output = gcjxi.xuxwz(path))
			{
				fpyzn(output);
			}
		}
		/// <summary>
		/// Saves the public key to a <see cref="Stream" /> in PEM-encoded ASN.1 format.
		/// </summary>
		/// <param name="output">The stream to save the key to.</param>
		/// <remarks>
		/// A PEM (Privacy Enhanced Mail) text consists of a base64-encoded ASN.1
		/// encoding of a public key preceded by <c>-----BEGIN PUBLIC KEY-----</c>
		/// header and followed by a <c>-----END PUBLIC KEY-----</c> footer.
		/// <para>When reading a public key from a stream, use <see
		/// cref="ozeqj.rnsim(Stream)" /> which
		/// reads the stream, automatically determines the correct type, and
		/// creates a corresponding instance of <see cref="ckohx"
		/// />.</para>
		/// </remarks>
		public void fpyzn(Stream output)
		{
			if (null == output)
			{
				throw new ArgumentNullException(bg.ck(24012));
			}

			byte[] raw = qiytt.dznqq(this);
			StringBuilder sb = new StringBuilder();
			xfhbf.tizkm(sb, bg.ck(57055), bg.ck(54312));

			// The DER bytes are base64 encoded in chunks of 48 bytes, which gives PEM lines of 64
			// characters; a final partial chunk makes a shorter line.
			for (int pos = 0; pos < raw.Length; pos += 48)
			{
				string li = Convert.ToBase64String(raw, pos, Math.Min(48, raw.Length - pos));
				xfhbf.tizkm(sb, bg.ck(54482), li);
			}
			xfhbf.tizkm(sb, bg.ck(57055), bg.ck(54484));
			raw = qhzro.evpra.GetBytes(sb.ToString());
			output.Write(raw, 0, raw.Length);
		}
		/// <summary>
		/// Loads the public key from a file and overwrites the current <see
		/// cref="ltojo" /> object.
		/// </summary>
		/// <param name="path">The file containing the public key.</param>
		public void ouqjk(string path)
		{
			if (null == path)
			{
				throw new ArgumentNullException(bg.ck(54369));
			}

			using (Stream input = gcjxi.oaaqf(path))
			{
				iexki(input);
			}
		}
		/// <summary>
		/// Loads the public key from a <see cref="Stream" /> and overwrites
		/// the current <see cref="ltojo" /> object.
		/// </summary>
		/// <param name="input">
		/// The stream containing the public key.
		/// </param>
		public void iexki(Stream input)
		{
			if (null == input)
			{
				throw new ArgumentNullException(bg.ck(23852));
			}

			if (isReadOnly)
			{
				throw new CryptographicException(bg.ck(57082));
			}

			// The whole stream is read into one fixed buffer of 32767 bytes; a read that fills it
			// is treated as too large rather than risk parsing a truncated key.
			byte[] buffer = new byte[32767];
			int count = urcik.gxpld(input, buffer, 0, buffer.Length);
			// The caller's stream is closed here even though the caller opened it.
			input.Close();

			if (count >= 32767)
				throw new CryptographicException(bg.ck(53802));

			if (count == 0)
				throw new CryptographicException(bg.ck(56983));

			srngu(buffer, count);
		}
		internal void srngu(byte[] buff, int len)
		{
			// Instances marked read-only by vipwm refuse to be overwritten by a load.
			if (isReadOnly)
			{
				throw new CryptographicException(bg.ck(57082));
			}

			ltojo parsed;
			bbaen.msrap format;
			KeyAlgorithm malg;
			string header;
			// A leading 0x30 byte is an ASN.1 SEQUENCE tag, so the data is parsed as binary DER;
			// anything else goes through the text decoder, which replaces the buffer and its
			// length.
			if (buff[0] == 0x30)
			{
				if (!KeyFormatProbe.TryDetect(buff, len, out format, out malg, out header))
				{
					throw new CryptographicException(bg.ck(56965));
				}
			}
			else
			{
				byte[] decoded = bbaen.oghza(buff, len, out format, out malg, out header);
				buff = decoded;
				len = buff.Length;
			}

			switch (format)
			{
				// A full SubjectPublicKeyInfo structure is decoded directly into a fresh instance,
				// so a parse failure leaves this object unchanged.
				case bbaen.msrap.bwdvg:
					parsed = new ltojo();
					fcgca.qjbrq(parsed, buff, 0, len);
					break;
				// The bare algorithm-specific form carries no algorithm identifier, so only RSA is
				// accepted in it; any other algorithm is rejected.
				case bbaen.msrap.ejjea:
					if (malg == KeyAlgorithm.RSA)
					{
						hojfz info = new hojfz();
						fcgca.qjbrq(info, buff, 0, len);
						parsed = new ltojo(info);
					}
					else
					{
						throw new CryptographicException(bg.ck(56992));
					}
					break;
				default:
					throw new CryptographicException(bg.ck(56983));
			}

			// For this one algorithm the parsed identifier is swapped for a fixed identifier with
			// null parameters instead of the one read from the data.
			if (parsed.keyAlgorithm.ojvdn.coxkm == bg.ck(7571))
			{
				// sanitize to version without parameters
				this.keyAlgorithm = new ltose((dyuiq)bg.ck(28978), (byte[])null);
			}
			else
			{
				this.keyAlgorithm = parsed.keyAlgorithm;
			}
			// Resetting the cached copy makes the algorithm getter clone the newly loaded
			// algorithm instead of returning the old one.
			this.keyAlgorithmCopy = null;
			this.keyData = parsed.keyData;
		}

		internal void vipwm()
		{
			isReadOnly = true;
		}
	}
}
