/*
 * Holds an SSH key either as an hnlqj key object in tqbds or as a certificate in fdmkj (with its
 * chain in hmimd), and records its SSH algorithm name in sylzj. Static factories and constructors
 * build it from a generated key, an hxwoh container, RSA or DSA parameters, a certificate or
 * chain, a file, stream or byte array, an AsymmetricAlgorithm, or another hnlqj; data inputs go
 * through LoadKey, which parses the data and then names the key from its OID in
 * DetectKeyAlgorithm. qlypc turns whichever form is held back into an hxwoh, and every save and
 * export method starts from it. hadmg signs data for a requested algorithm name and prefixes the
 * signature with that name; the explicit hbfvw members forward to it and to other members.
 */
using System;
using Rebex.Security.Cryptography;
using System.ComponentModel;
using Rebex.Security.Cryptography.Pkcs;
using System.Security.Cryptography;
using System.IO;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace ypucw
{
	public class wufew: kqhji , hbfvw
	{
		/// <summary>
		/// Default generation uses RSA with a 2048-bit key.
		/// </summary>
		public static wufew xhkhv()
		{
			return sjfyg(SshHostKeyAlgorithm.RSA, 2048);
		}

		public static wufew mfteq(SshHostKeyAlgorithm algorithm)
		{
			// A key size of 0 is passed on to hnlqj.voffj unchanged; what voffj does with 0 is
			// decided there.
			return sjfyg(algorithm, 0);
		}

		public static wufew sjfyg(SshHostKeyAlgorithm algorithm, int keySize)
		{
			AsymmetricKeyAlgorithmId keyAlgorithm;
			string curve;
			// Maps the SSH enum to a generic algorithm id plus a curve string. RSA and DSS get a
			// null curve and rely on keySize. Any other enum value throws before a key object is
			// created.
			switch (algorithm)
			{
			case SshHostKeyAlgorithm.RSA:
				keyAlgorithm = AsymmetricKeyAlgorithmId.RSA;
				curve = null;
				break;
			case SshHostKeyAlgorithm.DSS:
				keyAlgorithm = AsymmetricKeyAlgorithmId.DSA;
				curve = null;
				break;
			case SshHostKeyAlgorithm.ECDsaNistP256:
				keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curve = go.hd(383);
				break;
			case SshHostKeyAlgorithm.ECDsaNistP384:
				keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curve = go.hd(363);
				break;
			case SshHostKeyAlgorithm.ECDsaNistP521:
				keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curve = go.hd(344);
				break;
			case SshHostKeyAlgorithm.ED25519:
				keyAlgorithm = AsymmetricKeyAlgorithmId.EdDsa;
				curve = go.hd(2124);
				break;
			case SshHostKeyAlgorithm.ECDsaSecp256k1:
				keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
				curve = go.hd(333);
				break;
			default:
				throw new CryptographicException(go.hd(14332));
			}
			wufew key = new wufew();
			// Generated keys take their name from xewap.qeyae, while keys loaded from data get it
			// from DetectKeyAlgorithm instead.
			key.sylzj = xewap.qeyae(algorithm);
			key.tqbds = new hnlqj();
			key.tqbds.voffj(keyAlgorithm, curve, keySize);
			return key;
		}

		public static wufew nzcij(hxwoh privateKeyInfo)
		{
			if (privateKeyInfo == null)
			{
				throw new ArgumentNullException(go.hd(14280));
			}
			wufew key = new wufew();
			key.tqbds = new hnlqj();
			// Here the key is imported before DetectKeyAlgorithm runs, so an unknown OID throws
			// after import; LoadKey runs the two steps in the opposite order.
			key.tqbds.xcxlq(privateKeyInfo);
			key.DetectKeyAlgorithm(privateKeyInfo);
			// dipbj is copied off the container so that qlypc can set it back on the exported
			// container.
			key.dipbj = privateKeyInfo.hdjrm;
			return key;
		}

		public static wufew xvdln(System.Security.Cryptography.RSAParameters parameters)
		{
			// Every private RSA component is required, so parameters holding only the public
			// Modulus and Exponent are rejected.
			if (parameters.Modulus == null || parameters.Exponent == null || parameters.D == null || parameters.P == null || parameters.Q == null || parameters.DP == null || parameters.DQ == null || parameters.InverseQ == null)
			{
				throw new CryptographicException(go.hd(14275));
			}
			wufew key = new wufew();
			key.tqbds = new hnlqj();
			key.tqbds.wweoa(parameters);
			key.sylzj = go.hd(6774);
			return key;
		}

		public static wufew vgbdr(System.Security.Cryptography.DSAParameters parameters)
		{
			// The private X is required along with P, Q and G; Y is not checked.
			if (parameters.P == null || parameters.Q == null || parameters.G == null || parameters.X == null)
			{
				throw new CryptographicException(go.hd(14275));
			}
			wufew key = new wufew();
			key.tqbds = new hnlqj();
			key.tqbds.dzwkt(parameters);
			key.sylzj = go.hd(6766);
			return key;
		}

		/// <summary>
		/// Only the static factories call this, and each one fills tqbds and sylzj itself.
		/// </summary>
		private wufew()
		{
		}

		public wufew(zzyfx certificate)
		{
			if ((object)certificate == null)
			{
				throw new ArgumentNullException(go.hd(14238));
			}
			// Certificate-backed instances leave tqbds unset, so qlypc, sskiw and yeqfi check
			// fdmkj first and use tqbds only when it is null.
			fdmkj = certificate;
			// A chain is built from the single certificate by piwru.fssaz; the chain constructor
			// keeps the caller's chain instead.
			hmimd = piwru.fssaz(certificate);
			sylzj = kqhji.zzspt(certificate);
			dipbj = fdmkj.bkotk();
		}

		public wufew(piwru chain)
		{
			if ((object)chain == null)
			{
				throw new ArgumentNullException(go.hd(14226));
			}
			zzyfx certificate = chain.luhyi;
			if ((object)certificate == null)
			{
				throw new InvalidOperationException(go.hd(14216));
			}
			fdmkj = certificate;
			hmimd = chain;
			sylzj = kqhji.zzspt(certificate);
			dipbj = fdmkj.bkotk();
		}

		public wufew(string path, string password = null)
		{
			if (path == null)
			{
				throw new ArgumentNullException(go.hd(13933));
			}
			// The using block disposes the file stream, and LoadKey also closes it in its finally
			// block.
			using (Stream stream = vavqz.vuduh(path))
			{
				LoadKey(stream, password);
			}
		}

		public wufew(Stream input, string password = null)
		{
			if (input == null)
			{
				throw new ArgumentNullException(go.hd(13930));
			}
			// The whole key must be at most 32766 bytes; reads go on until the stream ends or the
			// buffer is full, and a full buffer is taken as too large.
			byte[] buffer = new byte[32767];
			// With throwOnEndOfStream false, a short stream returns fewer bytes instead of
			// throwing. The caller's stream is not closed; LoadKey closes only the MemoryStream
			// built from the buffer.
			int read = input.ReadAtLeast(buffer, buffer.Length, false);
			if (read >= 32767)
			{
				throw new CryptographicException(go.hd(13920));
			}
			input = new MemoryStream(buffer, 0, read, false, false);
			LoadKey(input, password);
		}

		public wufew(byte[] data, string password = null)
		{
			if (data == null)
			{
				throw new ArgumentNullException(go.hd(13933));
			}
			// The array is wrapped in a read-only MemoryStream rather than copied, and LoadKey
			// closes that wrapper.
			LoadKey(new MemoryStream(data, 0, data.Length, false, false), password);
		}

		public wufew(System.Security.Cryptography.AsymmetricAlgorithm algorithm)
		{
			// sylzj is derived from the resulting key by xxnra, not from an OID.
			tqbds = hnlqj.xqyak(algorithm, false);
			sylzj = xxnra(tqbds);
		}

		public wufew(hnlqj key)
		{
			if ((object)key == null)
			{
				throw new ArgumentNullException(go.hd(13906));
			}
			// The stored key is the object returned by key.nvgmd(), not the argument itself.
			tqbds = key.nvgmd();
			sylzj = xxnra(tqbds);
		}

		/// <summary>
		/// Parses the stream with the optional password, sets sylzj, and only then imports into a
		/// fresh hnlqj, so tqbds stays unset if detection throws. The stream is closed in every
		/// case.
		/// </summary>
		private void LoadKey(Stream input, string password)
		{
			try
			{
				hxwoh privateKeyInfo = new hxwoh();
				privateKeyInfo.hyzfe(input, password);
				DetectKeyAlgorithm(privateKeyInfo);
				tqbds = new hnlqj();
				tqbds.xcxlq(privateKeyInfo);
				dipbj = privateKeyInfo.hdjrm;
			}
			finally
			{
				input.Close();
			}
		}

		/// <summary>
		/// Seven OIDs map directly to names. The go.hd(13859) OID marks a generic elliptic-curve
		/// key: its curve is read by dspkh.ztljx and matched against the curve strings sjfyg uses,
		/// and each curve gives the same name as the matching direct OID. For example, curve
		/// go.hd(363) yields go.hd(108), just like OID go.hd(14073). An unknown curve throws, and
		/// so does an unknown OID, which is named in the message.
		/// </summary>
		private void DetectKeyAlgorithm(hxwoh privateKeyInfo)
		{
			dtcqg keyInfo = privateKeyInfo.ctqbj;
			string oid = keyInfo.wawnk.iikri;
			if (oid == go.hd(13892))
			{
				sylzj = go.hd(6774);
				return;
			}
			if (oid == go.hd(13873))
			{
				sylzj = go.hd(6766);
				return;
			}
			if (oid == go.hd(2124))
			{
				sylzj = go.hd(396);
				return;
			}
			if (oid == go.hd(13837))
			{
				sylzj = go.hd(384);
				return;
			}
			if (oid == go.hd(14073))
			{
				sylzj = go.hd(108);
				return;
			}
			if (oid == go.hd(14053))
			{
				sylzj = go.hd(88);
				return;
			}
			if (oid == go.hd(333))
			{
				sylzj = go.hd(68);
				return;
			}
			if (oid == go.hd(13859))
			{
				string curve = dspkh.ztljx(keyInfo);
				if (curve == go.hd(383))
				{
					sylzj = go.hd(384);
					return;
				}
				if (curve == go.hd(363))
				{
					sylzj = go.hd(108);
					return;
				}
				if (curve == go.hd(344))
				{
					sylzj = go.hd(88);
					return;
				}
				if (curve == go.hd(333))
				{
					sylzj = go.hd(68);
					return;
				}
				throw new CryptographicException(go.hd(14033));
			}
			throw new CryptographicException(etbij.ahsoe(go.hd(14012), keyInfo.wawnk.iikri));
		}

		/// <summary>
		/// A certificate exports through its own uwdai(true). Otherwise, only the seven names
		/// DetectKeyAlgorithm can set are exportable, and dipbj is restored on the container before
		/// it is returned.
		/// </summary>
		public hxwoh qlypc()
		{
			zzyfx zzyfx = fdmkj;
			if ((object)zzyfx != null)
			{
				return fdmkj.uwdai(true);
			}
			string algorithm = sylzj;
			if (algorithm == go.hd(6774) || algorithm == go.hd(6766) || algorithm == go.hd(396) || algorithm == go.hd(384) || algorithm == go.hd(108) || algorithm == go.hd(88) || algorithm == go.hd(68))
			{
				hxwoh privateKeyInfo = tqbds.cqujx();
				privateKeyInfo.hdjrm = dipbj;
				return privateKeyInfo;
			}
			throw new InvalidOperationException(go.hd(13981));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
		[Browsable(false)]
		public void dxyap(Stream output, string password, object format)
		{
			if (output == null)
			{
				throw new ArgumentNullException(go.hd(13956));
			}
			PrivateKeyFormat keyFormat;
			// The format object resolves to a file format. Only for Base64Pkcs8 does it also
			// resolve to a cipher name; the other formats get null and no cipher.
			string cipher = ParseLegacyFormat(format, out keyFormat);
			hxwoh privateKeyInfo = qlypc();
			if (keyFormat != PrivateKeyFormat.Base64Pkcs8)
			{
				privateKeyInfo.burej(output, password, keyFormat);
			}
			else
			{
				privateKeyInfo.uqcya(output, password, new rvcej(cipher));
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
		[Browsable(false)]
		public void gbgru(string path, string password, object format)
		{
			if (path == null)
			{
				throw new ArgumentNullException(go.hd(13933));
			}
			PrivateKeyFormat keyFormat;
			string cipher = ParseLegacyFormat(format, out keyFormat);
			hxwoh privateKeyInfo = qlypc();
			// Format parsing and export run before vavqz.gjzpl opens the path, so a bad format or
			// an unexportable key throws before the file is touched.
			using (Stream stream = vavqz.gjzpl(path))
			{
				if (keyFormat != PrivateKeyFormat.Base64Pkcs8)
				{
					privateKeyInfo.burej(stream, password, keyFormat);
				}
				else
				{
					privateKeyInfo.uqcya(stream, password, new rvcej(cipher));
				}
			}
		}

		public void bjycc(Stream output, string password, wqeyb format)
		{
			if (output == null)
			{
				throw new ArgumentNullException(go.hd(13956));
			}
			qlypc().burej(output, password, format);
		}

		public void uupgr(string path, string password, wqeyb format)
		{
			if (path == null)
			{
				throw new ArgumentNullException(go.hd(13933));
			}
			// The stream is disposed after bjycc writes it.
			using (Stream stream = vavqz.gjzpl(path))
			{
				bjycc(stream, password, format);
			}
		}

		/// <summary>
		/// A null format becomes the same string that a TripleDES type does. A Type is first turned
		/// into a string for DES, TripleDES or RC2 subclasses. Any other Type or non-string object
		/// becomes null text, matches no branch and throws. Strings are compared after invariant
		/// lowercasing, and each alias group returns one cipher name; for example, either
		/// go.hd(13602) or go.hd(13610) returns go.hd(13602).
		/// </summary>
		private static string ParseLegacyFormat(object format, out PrivateKeyFormat keyFormat)
		{
			if (format == null)
			{
				format = go.hd(13955);
			}
			if (format is Type type)
			{
				if (type.IsSubclassOf(typeof(DES)))
				{
					format = go.hd(13688);
				}
				else if (type.IsSubclassOf(typeof(TripleDES)))
				{
					format = go.hd(13955);
				}
				else if (type.IsSubclassOf(typeof(RC2)))
				{
					format = go.hd(13684);
				}
			}
			string text = (format as string)?.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			if (text == go.hd(13680))
			{
				keyFormat = PrivateKeyFormat.Putty;
				return null;
			}
			if (text == go.hd(13678) || text == go.hd(13669))
			{
				keyFormat = PrivateKeyFormat.OpenSsh;
				return null;
			}
			if (text == go.hd(13661) || text == go.hd(13655) || text == go.hd(13644))
			{
				keyFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(13644);
			}
			if (text == go.hd(13602) || text == go.hd(13610))
			{
				keyFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(13602);
			}
			if (text == go.hd(13631) || text == go.hd(13606))
			{
				keyFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(13631);
			}
			throw new ArgumentException(go.hd(29939), go.hd(13591));
		}

		/// <summary>
		/// Encoding goes through qlypc, so certificate-backed and tqbds keys share the same export
		/// path.
		/// </summary>
		public byte[] myhhe()
		{
			return qlypc().yipyu();
		}

		public System.Security.Cryptography.DSAParameters xgohn()
		{
			return sskiw(true);
		}

		public System.Security.Cryptography.RSAParameters jcdjh()
		{
			return yeqfi(true);
		}

		/// <summary>
		/// A certificate answers directly. Otherwise the key must be DSA. With includePrivateKey,
		/// the parameters come from the exported container, and a CryptographicException there is
		/// rethrown with a fixed message, keeping the original as inner. Without it, they come from
		/// the public key via tovns.
		/// </summary>
		internal override System.Security.Cryptography.DSAParameters sskiw(bool includePrivateKey)
		{
			zzyfx zzyfx = fdmkj;
			if ((object)zzyfx != null)
			{
				return fdmkj.ghkgx(includePrivateKey, true);
			}
			if (tqbds.ygnyg != AsymmetricKeyAlgorithmId.DSA)
			{
				throw new CryptographicException(go.hd(13571));
			}
			try
			{
				if (includePrivateKey)
				{
					return tqbds.cqujx().rmufg();
				}
			}
			catch (System.Security.Cryptography.CryptographicException inner)
			{
				throw new System.Security.Cryptography.CryptographicException(go.hd(13810), inner);
			}
			return tqbds.tovns().ofatv();
		}

		/// <summary>
		/// Same flow as sskiw, but for RSA, with an extra InvalidOperationException when neither
		/// fdmkj nor tqbds is set.
		/// </summary>
		internal override System.Security.Cryptography.RSAParameters yeqfi(bool includePrivateKey)
		{
			zzyfx zzyfx = fdmkj;
			if ((object)zzyfx != null)
			{
				return fdmkj.axlke(includePrivateKey, true);
			}
			if ((object)tqbds == null)
			{
				throw new InvalidOperationException(go.hd(13771));
			}
			if (tqbds.ygnyg != AsymmetricKeyAlgorithmId.RSA)
			{
				throw new CryptographicException(go.hd(13705));
			}
			try
			{
				if (includePrivateKey)
				{
					return tqbds.cqujx().ubons();
				}
			}
			catch (System.Security.Cryptography.CryptographicException inner)
			{
				throw new System.Security.Cryptography.CryptographicException(go.hd(13810), inner);
			}
			return tqbds.tovns().sohmu();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method is no longer supported.", true)]
		public byte[] pbisc(byte[] data, SignatureHashAlgorithm hashAlgorithm)
		{
			// Always throws; the Obsolete error flag also makes any compiled call a build error.
			throw new NotImplementedException(go.hd(13433));
		}

		/// <summary>
		/// The requested name, which may differ from sylzj, picks both the hash (via kqhji.hkueq,
		/// where None is rejected) and the signer: tqbds for the key-based names, fdmkj for the
		/// others. A name whose required key object is null falls through to the final throw.
		/// </summary>
		internal byte[] hadmg(byte[] data, string algorithm, bool adjustSignature)
		{
			if (data == null)
			{
				throw new ArgumentNullException(go.hd(13397));
			}
			HashingAlgorithmId hashingAlgorithmId = kqhji.hkueq(algorithm);
			if (hashingAlgorithmId == HashingAlgorithmId.None)
			{
				throw qomst.bqofm(go.hd(13389), algorithm, go.hd(13372));
			}
			dbwfq parameters = new dbwfq();
			parameters.qgpuj = true;
			parameters.gpvhe = SignatureFormat.EmbeddedParameters;
			parameters.plrzq = hashingAlgorithmId;
			byte[] signature;
			if ((algorithm == go.hd(6774) || algorithm == go.hd(6733) || algorithm == go.hd(6722) || algorithm == go.hd(6758)) && (object)tqbds != null)
			{
				signature = tqbds.fsmkn(data, parameters);
				// adjustSignature is consulted only in this branch.
				if (adjustSignature)
				{
					signature = yztjt.fovox(signature);
				}
			}
			else if (algorithm == go.hd(6766) && (object)tqbds != null)
			{
				signature = tqbds.fsmkn(data, parameters);
			}
			else if ((algorithm == go.hd(384) || algorithm == go.hd(108) || algorithm == go.hd(88) || algorithm == go.hd(68)) && (object)tqbds != null)
			{
				signature = tqbds.fsmkn(data, parameters);
				// The signature is re-encoded by xewap.ongiq using the key's wapmv value.
				signature = xewap.ongiq(signature, tqbds.wapmv());
			}
			else if ((algorithm == go.hd(483) || algorithm == go.hd(454) || algorithm == go.hd(425)) && (object)fdmkj != null)
			{
				signature = fdmkj.kyqlr(data, parameters);
				signature = xewap.ongiq(signature, fdmkj.byjrl());
				// A prefix as long as go.hd(13344) is cut off, so the shorter name is what gets
				// written below.
				algorithm = algorithm.Substring(go.hd(13344).Length);
			}
			else if (algorithm == go.hd(396) && (object)tqbds != null)
			{
				// EdDSA signs the raw data with uoacr; the hash parameters built above are not
				// used.
				signature = tqbds.uoacr(data);
			}
			else if (algorithm == go.hd(310) && (object)fdmkj != null)
			{
				signature = fdmkj.kyqlr(data, parameters);
				algorithm = algorithm.Substring(go.hd(13344).Length);
			}
			else if ((algorithm == go.hd(268) || algorithm == go.hd(284) || algorithm == go.hd(508)) && (object)fdmkj != null)
			{
				signature = fdmkj.kyqlr(data, parameters);
			}
			else
			{
				throw new System.Security.Cryptography.CryptographicException(go.hd(13336));
			}
			// The output is the algorithm name followed by the signature bytes, both written by
			// oebis.
			jaxxs writer = new jaxxs(yqugs.gduea);
			oebis.ravao(writer, algorithm);
			oebis.prtid(writer, signature, false);
			return writer.ToArray();
		}

		public zzyfx hrdvm
		{
			get
			{
				return fdmkj;
			}
		}

		internal override bool rhkof
		{
			get
			{
				// True for certificate-backed keys, which the certificate constructors build
				// without tqbds.
				return (object)fdmkj != null;
			}
		}

		internal override byte[] otwup()
		{
			return xuuww();
		}

		/// <summary>
		/// The explicit hbfvw members only forward to hadmg and other members, so their behaviour
		/// is defined there.
		/// </summary>
		byte[] hbfvw.bongj(byte[] data, string algorithm, bool adjustSignature)
		{
			return hadmg(data, algorithm, adjustSignature);
		}

		byte[] hbfvw.wcmyf()
		{
			return jfhnc();
		}

		SshHostKeyAlgorithm hbfvw.nlajj
		{
			get
			{
				return rgsxh;
			}
		}

		int hbfvw.knmhn
		{
			get
			{
				return dyafl;
			}
		}

		zzyfx hbfvw.zbhly
		{
			get
			{
				return hrdvm;
			}
		}

		fwymb hbfvw.adbyc
		{
			get
			{
				return dpqtx;
			}
		}

		byte[] hbfvw.pvrqe(string algorithm)
		{
			return psntn(algorithm);
		}

		bool hbfvw.nrvfh
		{
			get
			{
				return false;
			}
		}
	}
}
