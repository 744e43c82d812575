/*
 * Holds a public key as an algorithm identifier plus encoded key bits, and converts between that
 * form and RSA, DSA and elliptic-curve parameters. Constructors encode the key material into the
 * two fields, and the Get methods decode it back after EnsureKey and an algorithm check. ToBytes
 * writes the encoded structure. Save writes it as text: base64 lines of 48 bytes each, between two
 * framing lines. Load accepts input whose first byte is 48 as binary, converts anything else
 * through rknvj.btjgo, and replaces the fields. The ebidw members let the encoder and parser fill
 * or write the two fields, and rfxol and ndagr move the encoding through ttzcg under one name.
 */
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using System.Text;

namespace kmiva
{
	[global::System.Serializable]
	public class PublicKeyInfo : hvmuu, ebidw
	{
		/// <summary>
		/// Starts with no algorithm and an empty key object; parsing or Load fills them in.
		/// </summary>
		public PublicKeyInfo()
		{
		}

		public PublicKeyInfo(RSAParameters parameters) : this(new vzdxn(parameters))
		{
		}

		private PublicKeyInfo(vzdxn rsaPublicKey)
		{
			// Uses the same algorithm identifier form as the first case in
			// KeyTransportRecipientInfo's constructor.
			this.algorithm = new nwfkb(new hhlac(az.bp(14180)), new nptnb().qqyra());
			this.publicKey = new tmvzg(zgevo.fsjdz(rsaPublicKey), 0);
		}

		/// <summary>
		/// P, Q and G go into the algorithm parameters and Y alone becomes the key bits;
		/// GetDSAParameters reverses this split.
		/// </summary>
		public PublicKeyInfo(DSAParameters parameters)
		{
			oyxvs oyxvs = new oyxvs(parameters.P, false);
			oyxvs oyxvs2 = new oyxvs(parameters.Q, false);
			oyxvs oyxvs3 = new oyxvs(parameters.G, false);
			oyxvs oyxvs4 = new oyxvs(parameters.Y, false);
			tdmuc tdmuc = new tdmuc(oyxvs, oyxvs2, oyxvs3);
			this.algorithm = new nwfkb(new hhlac(az.bp(14310)), zgevo.fsjdz(tdmuc));
			this.publicKey = new tmvzg(zgevo.fsjdz(oyxvs4), 0);
		}

		internal PublicKeyInfo(dgsty parameters)
		{
			// The curve name comes from xffjt; an unknown curve yields null and is rejected before
			// any encoding.
			string text = gfaeb.canhn(parameters.xffjt);
			if (text == null)
			{
				throw new CryptographicException(az.bp(7832));
			}
			byte[] array = rfmtw.nkijr(parameters, text);
			this.algorithm = nwfkb.gzjfi((hhlac)az.bp(14298), (hhlac)text);
			this.publicKey = new tmvzg(array, 0);
		}

		internal PublicKeyInfo(nwfkb algorithm, byte[] publicKey)
		{
			this.algorithm = algorithm;
			this.publicKey = new tmvzg(publicKey, 0);
		}

		internal PublicKeyInfo(nwfkb algorithm, tmvzg publicKey)
		{
			this.algorithm = algorithm;
			this.publicKey = publicKey;
		}

		private void EnsureKey()
		{
			// The default constructor sets publicKey but not algorithm, so an instance that was
			// never filled fails here.
			if (this.algorithm == null || this.publicKey == null)
			{
				throw new CryptographicException(az.bp(6778));
			}
		}

		public nwfkb Algorithm
		{
			get
			{
				if (this.algorithm == null)
				{
					return null;
				}
				// Callers get a thpna copy, cached until Load clears it.
				if (this.algorithmCopy == null)
				{
					this.algorithmCopy = this.algorithm.thpna();
				}
				return this.algorithmCopy;
			}
		}

		public byte[] GetKey()
		{
			this.EnsureKey();
			// Returns a clone so callers can't alter the stored key bits.
			return (byte[])this.publicKey.ynipk.Clone();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("The GetPublicKey method has been deprecated. Please use ToBytes() method instead.", false)]
		[Browsable(false)]
		public byte[] GetPublicKey()
		{
			return this.GetKey();
		}

		public byte[] ToBytes()
		{
			return zgevo.fsjdz(this);
		}

		public DSAParameters GetDSAParameters()
		{
			this.EnsureKey();
			if (!(this.algorithm.pydmf.npvbv == az.bp(14310)))
			{
				throw new CryptographicException(az.bp(974));
			}
			// P, Q and G come from the algorithm parameters and Y from decoding the key bits; the
			// combined result goes through asnmp.ynvnq before it is returned.
			DSAParameters result = this.algorithm.fzppm();
			oyxvs oyxvs = new oyxvs();
			sjqrs.akast(oyxvs, this.publicKey.ynipk);
			result.Y = oyxvs.hdhwo;
			return asnmp.ynvnq(result);
		}

		public RSAParameters GetRSAParameters()
		{
			this.EnsureKey();
			if (!(this.algorithm.pydmf.npvbv == az.bp(14180)))
			{
				throw new CryptographicException(az.bp(978));
			}
			vzdxn vzdxn = new vzdxn();
			sjqrs.akast(vzdxn, this.publicKey.ynipk);
			return vzdxn.okzif();
		}

		internal dgsty GetECParameters()
		{
			this.EnsureKey();
			AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId = this.algorithm.vwsqe();
			if (asymmetricKeyAlgorithmId != AsymmetricKeyAlgorithmId.ECDsa && asymmetricKeyAlgorithmId != AsymmetricKeyAlgorithmId.ECDH)
			{
				throw new CryptographicException(az.bp(550));
			}
			// Even with ECDsa or ECDH, this one algorithm identifier is refused.
			if (this.algorithm.pydmf.npvbv == az.bp(19702))
			{
				throw new CryptographicException(az.bp(524));
			}
			// The key bits carry no curve, so it is taken from the algorithm and attached.
			dgsty dgsty = rfmtw.lsmuu(this.publicKey.ynipk);
			dgsty.xffjt = gfaeb.tadap(this.algorithm);
			return dgsty;
		}

		public int GetKeySize()
		{
			this.EnsureKey();
			// RSA and DSA sizes are measured on the modulus and on P; any other key must name a
			// known curve, whose size comes from gfaeb.djupz.
			if (this.algorithm.pydmf.npvbv == az.bp(14180))
			{
				return zhnpr.ujsgx(this.GetRSAParameters().Modulus).xbgxk();
			}
			if (this.algorithm.pydmf.npvbv == az.bp(14310))
			{
				return zhnpr.ujsgx(this.GetDSAParameters().P).xbgxk();
			}
			string text = gfaeb.mvkjq(this.algorithm);
			if (text == null)
			{
				throw new CryptographicException(az.bp(7832));
			}
			return gfaeb.djupz(text);
		}

		public KeyAlgorithm GetKeyAlgorithm()
		{
			this.EnsureKey();
			return this.algorithm.vjrqk();
		}

		internal string GetKeyDescription()
		{
			this.EnsureKey();
			AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId = this.algorithm.vwsqe();
			switch (asymmetricKeyAlgorithmId)
			{
			case AsymmetricKeyAlgorithmId.RSA:
			{
				int num = zhnpr.ujsgx(this.GetRSAParameters().Modulus).xbgxk();
				return gfaeb.zjzal(asymmetricKeyAlgorithmId, null, num, true);
			}
			case AsymmetricKeyAlgorithmId.DSA:
			{
				int num2 = zhnpr.ujsgx(this.GetDSAParameters().P).xbgxk();
				return gfaeb.zjzal(asymmetricKeyAlgorithmId, null, num2, true);
			}
			case AsymmetricKeyAlgorithmId.ECDsa:
			case AsymmetricKeyAlgorithmId.ECDH:
			{
				string text = gfaeb.mvkjq(this.algorithm);
				// An unnamed curve falls back to a fixed label instead of throwing as GetKeySize
				// does.
				if (text == null)
				{
					text = az.bp(19650);
				}
				return gfaeb.zjzal(asymmetricKeyAlgorithmId, text, 0, true);
			}
			case AsymmetricKeyAlgorithmId.EdDsa:
				return az.bp(20218);
			default:
				throw new CryptographicException(az.bp(5168));
			}
		}

		void ebidw.zrcpv(dbssh obj, bool headerRead, int index)
		{
			sjqrs.pxusd(dbssh.zshsr, obj, headerRead);
		}

		ebidw ebidw.fkgks(dbssh obj, bool headerRead, int index)
		{
			if (index == 0)
			{
				this.algorithm = new nwfkb();
				return this.algorithm;
			}
			if (index != 1)
			{
				return null;
			}
			this.publicKey = new tmvzg();
			return this.publicKey;
		}

		void ebidw.icioi(byte[] buffer, int index, int count)
		{
		}

		void ebidw.llybn()
		{
			if (this.algorithm == null)
			{
				throw new CryptographicException(az.bp(617));
			}
			if (this.publicKey == null)
			{
				throw new CryptographicException(az.bp(577));
			}
		}

		void ebidw.bxknt(zgevo writer)
		{
			// Writing needs both fields, so an instance that was never filled fails here.
			this.EnsureKey();
			writer.nvigx(new ebidw[]
			{
				this.algorithm,
				this.publicKey
			});
		}

		public void Save(global::System.IO.Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(az.bp(31820));
			}
			byte[] bytes = zgevo.fsjdz(this);
			StringBuilder stringBuilder = new StringBuilder();
			umfxr.ccbku(stringBuilder, az.bp(698), az.bp(2018));
			int i = 0;
			// Example: 100 encoded bytes give base64 lines for bytes 0–47, 48–95 and 96–99, that
			// is two lines of 64 characters and one of 8.
			while (i < bytes.Length)
			{
				string value = Convert.ToBase64String(bytes, i, Math.Min(48, bytes.Length - i));
				umfxr.ccbku(stringBuilder, az.bp(2040), value);
				i += 48;
			}
			umfxr.ccbku(stringBuilder, az.bp(698), az.bp(2046));
			bytes = lioyi.hxwru.GetBytes(stringBuilder.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}

		public void Save(string filename)
		{
			if (filename == null)
			{
				throw new ArgumentNullException(az.bp(1963));
			}
			// The stream from hvuhs.mwena is disposed once writing ends.
			using (Stream stream = hvuhs.mwena(filename))
			{
				this.Save(stream);
			}
		}

		public void Load(global::System.IO.Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(az.bp(31852));
			}
			// An instance marked by SetReadOnly can't be reloaded.
			if (this.isReadOnly)
			{
				throw new CryptographicException(az.bp(645));
			}
			// Reads go on until the stream ends or this buffer is full; a read that fills it is
			// treated as too large, so inputs of 32767 bytes or more are rejected rather than
			// truncated.
			byte[] array = new byte[32767];
			int num = stream.ReadAtLeast(array, array.Length, false);
			// Closes the stream here, before the caller's using block in the file overload
			// disposes it.
			stream.Close();
			if (num >= 32767)
			{
				throw new CryptographicException(az.bp(1353));
			}
			if (num == 0)
			{
				throw new CryptographicException(az.bp(738));
			}
			rknvj.ybgkl format;
			KeyAlgorithm keyAlgorithm;
			string privAlgOid;
			// A first byte of 48 means binary input, checked in place by hpfaa.kytso; anything
			// else is converted by rknvj.btjgo into a new array, and num follows its length.
			if (array[0] == 48)
			{
				if (!hpfaa.kytso(array, num, out format, out keyAlgorithm, out privAlgOid))
				{
					throw new CryptographicException(az.bp(756));
				}
			}
			else
			{
				array = rknvj.btjgo(array, num, out format, out keyAlgorithm, out privAlgOid);
				num = array.Length;
			}
			PublicKeyInfo info;
			// orqgf parses a whole structure of this class; pjbmo parses a bare RSA key, which the
			// private constructor wraps with the RSA algorithm identifier.
			switch (format)
			{
			case rknvj.ybgkl.orqgf:
				info = new PublicKeyInfo();
				sjqrs.tztjk(info, array, 0, num);
				break;
			case rknvj.ybgkl.pjbmo:
				if (keyAlgorithm != KeyAlgorithm.RSA)
				{
					throw new CryptographicException(az.bp(735));
				}
				vzdxn rsaKey = new vzdxn();
				sjqrs.tztjk(rsaKey, array, 0, num);
				info = new PublicKeyInfo(rsaKey);
				break;
			default:
				throw new CryptographicException(az.bp(738));
			}
			// One algorithm identifier is swapped for another with no parameters; all others are
			// kept as parsed.
			if (info.algorithm.pydmf.npvbv == az.bp(19430))
			{
				this.algorithm = new nwfkb((hhlac)az.bp(22026), (byte[])null);
			}
			else
			{
				this.algorithm = info.algorithm;
			}
			// Drops the cached Algorithm copy so the next read reflects the loaded key.
			this.algorithmCopy = null;
			this.publicKey = info.publicKey;
		}

		public void Load(string filename)
		{
			if (filename == null)
			{
				throw new ArgumentNullException(az.bp(1963));
			}
			using (Stream stream = hvuhs.aoceg(filename))
			{
				this.Load(stream);
			}
		}

		/// <summary>
		/// Nothing in this class clears the flag, so Load throws from then on.
		/// </summary>
		internal void SetReadOnly()
		{
			this.isReadOnly = true;
		}

		internal override void rfxol(ttzcg t)
		{
			// The serialized state is only the encoded bytes under one name; the fields are
			// NonSerialized and are rebuilt by parsing.
			byte[] b = (byte[])t.qwfid(az.bp(32219), typeof(byte[]));
			sjqrs.akast(this, b);
		}

		internal override void ndagr(ttzcg t)
		{
			byte[] value = zgevo.fsjdz(this);
			t.qbxwm(az.bp(32219), value);
		}

		[NonSerialized]
		private nwfkb algorithm;

		[NonSerialized]
		private nwfkb algorithmCopy;

		[NonSerialized]
		private bool isReadOnly;

		[NonSerialized]
		private tmvzg publicKey = new tmvzg();
	}
}
